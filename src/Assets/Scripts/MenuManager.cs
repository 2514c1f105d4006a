/*
 * Play loads the scene named SampleScene and Exit quits the running application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    // Starta spelet
    public void Play()
    {
        SceneManager.LoadScene("SampleScene");
    }

    // Avsluta spelet
    public void Exit()
    {
        Application.Quit();
    }
}
