using UnityEngine;

public class ObjectMovement : MonoBehaviour
{
    // Variabler
    public int speed;
    public float positionTarget = 1f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scaled by deltaTime, so speed is units per second and movement halts while paused.
        transform.position += Vector3.left * speed * Time.deltaTime;
    }
}
