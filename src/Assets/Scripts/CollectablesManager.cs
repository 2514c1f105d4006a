/*
 * When a Player-tagged collider enters, asks the GameManager to add diesel, then removes this
 * pickup.
 */
using UnityEngine;

public class CollectablesManager : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            FindAnyObjectByType<GameManager>().GetDiesel();
            Destroy(gameObject);
        }
    }
}
