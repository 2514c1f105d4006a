using UnityEngine;

public class AircraftController : MonoBehaviour
{
    public float jumpHeight;
    public Rigidbody2D rb;
    public bool pause;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Death")) {
            FindAnyObjectByType<GameManager>().GameOverCanvas();
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        pause = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Lägger till effekten av flygplanet när du klickar med musen
        if (Input.GetMouseButtonDown(0))
        {
            // Zeroing velocity first makes every click give the same lift, however fast the plane
            // is falling.
            rb.linearVelocity = Vector2.zero;
            rb.AddForce(Vector2.up * jumpHeight);
            Debug.Log("Clicked!");
        }
        
        // Pausefunktionen
        Pause();
    }

    // Pausa/Starta spelet igen
    void Pause()
    {
        // The timeScale check means Space does nothing after game over has frozen time, so a lost
        // game can't be resumed by unpausing.
        if (Input.GetKeyDown(KeyCode.Space) && pause == false && Time.timeScale > 0f)
        {
            Time.timeScale = 0f;
            pause = true;
        }
        else if (Input.GetKeyDown(KeyCode.Space) && pause == true)
        {
            Time.timeScale = 1f;
            pause = false;
        }
    }
}
