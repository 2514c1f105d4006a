/*
 * Each Player-tagged collider entering this trigger makes GameManager add a point and drain ten
 * diesel.
 */
using UnityEngine;
using TMPro;

public class ScoreManager : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            FindAnyObjectByType<GameManager>().GetScore();
        }
    }
}
