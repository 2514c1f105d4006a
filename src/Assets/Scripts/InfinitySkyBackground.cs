using UnityEngine;

public class InfinitySkyBackground : MonoBehaviour
{
    public float speed;

    // Update is called once per frame
    void Update()
    {
        // Variablen som återanvänder sig 
        Vector2 offset = new Vector2(Time.time * speed, 0f);
        // Förflyttningen
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
