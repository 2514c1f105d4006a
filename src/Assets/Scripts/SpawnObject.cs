using UnityEngine;

public class SpawnObject : MonoBehaviour
{
    // Variabler
    public GameObject[] mountains;
    public float timeBtw, timeNow;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Death"))
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Räknar ned tiden med time.deltaTime
        timeNow -= Time.deltaTime;
        // Kollar om tiden har löpt ut - i så fall skapas ett nytt objekt vid spawnpunkten
        if (timeNow <= 0)
        {
            // Every index is possible; an empty array throws when indexed.
            int random = Random.Range(0, mountains.Length);
            Instantiate(mountains[random], transform.position, transform.rotation);
            // Resetting to timeBtw drops any overshoot, so each interval can run up to one frame
            // long.
            timeNow = timeBtw;
        }
    }
}
