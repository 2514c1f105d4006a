using UnityEngine;

public class DieselManager : MonoBehaviour
{
    // Variabler
    public GameObject[] dieselObj;
    public float timeBtw, timeNow;

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Mountains"))
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Räknar ned tiden med time.deltaTime
        timeNow -= Time.deltaTime;
        // Kollar om tiden har löpt ut - i så fall skapas en ny diesel
        if (timeNow <= 0)
        {
            // Integer Random.Range excludes the max, so heights run from -4 to 3.
            int positionY = Random.Range(-4, 4);
            Vector3 posY = new Vector3(0, positionY, 0);
            // Only the first prefab is ever used, and it spawns at x = 0 rather than at this
            // object's position.
            Instantiate(dieselObj[0], posY, transform.rotation);
            timeNow = timeBtw;
        }
    }
}
