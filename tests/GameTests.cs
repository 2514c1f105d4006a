/*
 * xUnit checks that play the game through Host: each test registers the scenes, loads one and
 * steps it with Host.Frame, finding objects as the first live component of their type. Time, Input
 * and Application.quit are static and never reset here, so Time.time grows across tests and each
 * input must be cleared by hand after its frame. Between them the tests cover the menu, a run,
 * collectables and the spawners.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static UnityEngine.Object;

public class GameTests
{
    static GameManager Next()
    {
        Host.Frame(0.1f);
        return FindAnyObjectByType<GameManager>();
    }

    static GameManager Load(string scene)
    {
        // Safe to repeat, since the dictionary indexer overwrites, and it lets any test run first.
        Program.Scenes();
        SceneManager.LoadScene(scene);
        return Next();
    }

    [Fact]
    public void MenuFlyCrashPauseAndRestart()
    {
        Load("Menu");
        var menu = FindAnyObjectByType<MenuManager>();
        menu.Play();
        var game = Next();
        Input.mouseButton = 0;
        Next();
        Input.mouseButton = null;
        Assert.True(FindAnyObjectByType<AircraftController>().rb.linearVelocity.Y > 0);
        for (int i = 0; i < 30 && !game.gameOverCanvas.enabled; i++)
        {
            Next();
        }
        Input.key = KeyCode.Space;
        Next();
        Next();
        Assert.Equal(0, Time.timeScale);
        game.TryAgain();
        game = Next(); // Space pausar
        Assert.Equal(("0", game.dieselMax, 0f), (game.scoreText.text, game.diesel, Time.timeScale));
        // Space is still held, so this frame must bring the time scale back to 1.
        Next();
        Input.key = null;
        Assert.Equal(1, Time.timeScale);
        game.Menu();
        Assert.NotNull(FindAnyObjectByType<MenuManager>());
        // menu is the MenuManager from the first load and is no longer live, so Exit is called on
        // it directly.
        menu.Exit();
        Assert.True(Application.quit);
    }

    [Fact]
    public void GatesCansAndGauge()
    {
        var game = Load("SampleScene");
        var can = FindAnyObjectByType<CollectablesManager>();
        can.transform.position = FindAnyObjectByType<AircraftController>().transform.position;
        // A copy of the ScoreManager template is placed on the aircraft along with the can, so
        // both touch it in the next frame.
        Instantiate(FindAnyObjectByType<SpawnObject>().mountains[1], can.transform.position, default);
        Next();
        Assert.Equal("1", game.scoreText.text);
        Assert.InRange(game.diesel, game.dieselMax - 9, game.dieselMax - 1);
        Assert.DoesNotContain(can.gameObject, Host.live);
        game.diesel = game.dieselMax + 5;
        Next();
        Assert.Equal((game.dieselMax + 5, game.dieselMax), (game.sliderDiesel.value, game.diesel));
        game.diesel = 0;
        Next();
        Assert.True(game.gameOverCanvas.enabled);
    }

    [Fact]
    public void SpawnersAndScrolling()
    {
        Load("SampleScene");
        var spawner = FindAnyObjectByType<SpawnObject>();
        var can = FindAnyObjectByType<CollectablesManager>().transform.position;
        Assert.Equal((0, (int)can.Y), (can.X, can.Y));
        var first = FindAnyObjectByType<ObjectMovement>();
        Host.Frame(spawner.timeBtw);
        // It was spawned during the loading frame at x = 10 and first moves in this 3 s frame, by
        // 3 × 3 = 9, to x = 1.
        Assert.Equal(spawner.transform.position.X - first.speed * spawner.timeBtw, first.transform.position.X, 3);
        Assert.Equal(spawner.transform.position, Host.live[^2].transform.position);
        var sky = FindAnyObjectByType<InfinitySkyBackground>();
        Assert.Equal(Time.time * sky.speed, sky.GetComponent<Renderer>().material.mainTextureOffset.X);
        spawner.gameObject.AddComponent<Collider2D>().size = new(1, 20);
        FindAnyObjectByType<DieselManager>().gameObject.AddComponent<Collider2D>().size = new(1, 20);
        Next();
        Assert.Null(FindAnyObjectByType<SpawnObject>());
        Host.live[2].tag = "Mountains"; // marken
        Next();
        Assert.Null(FindAnyObjectByType<DieselManager>());
    }
}
