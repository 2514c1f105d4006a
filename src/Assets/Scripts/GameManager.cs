using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    // Variabler
    public int score;
    public TextMeshProUGUI scoreText;
    public float diesel, dieselMax = 100;
    public Slider sliderDiesel;
    public Canvas gameOverCanvas, playCanvas;

    // Start is called before the first frame update
    void Start()
    {
        score = 0;
        scoreText.SetText(score.ToString());
        diesel = dieselMax;
        sliderDiesel.value = dieselMax;
        gameOverCanvas.enabled = false;
        playCanvas.enabled = true;
        // Game over leaves timeScale at 0, and it stays at 0 across scene loads, so a restart
        // needs this reset.
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Dieselmätare
        sliderDiesel.value = diesel;

        if (diesel > dieselMax)
        {
            diesel = dieselMax;
        }

        // Om dieseln är 0 så körs metoden skärmdisplayen i menyn med Game Over och avslut/försök igen
        if (sliderDiesel.value <= 0 || diesel <=0)
        {
            GameOverCanvas();
        }
    }

    // Poängsystem
    public void GetScore()
    {
        score++;
        scoreText.SetText(score.ToString());
        // Each point costs 10 diesel, so from a full tank of 100, ten points with no pickups end
        // the game.
        diesel -= 10f;
    }

    // Dieseltank (ökar diesel)
    public void GetDiesel()
    {
        if (diesel > dieselMax)
        {
            diesel = dieselMax;
        }
        else
        {
            // Gives 1 to 9; any overshoot past dieselMax is clipped by Update.
            int getDiesel = Random.Range(1, 10);
            diesel = diesel + getDiesel;
        }
    }

    // Avslutsmeny med försök igen och avsluta
    public void GameOverCanvas()
    {
        gameOverCanvas.enabled = true;
        // Stops everything driven by deltaTime; Update still runs.
        Time.timeScale = 0;
    }

    // Starta om spelet
    public void TryAgain()
    {
        SceneManager.LoadScene("SampleScene");
    }

    // Avsluta till menyn
    public void Menu()
    {
        SceneManager.LoadScene("Menu");
    }

    // Avsluta spelet
    public void Exit()
    {
        Application.Quit();
    }
}
