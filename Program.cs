// The start, doing the Unity editor's part: lays out the scenes and plays a frame a typed line.
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Console;

public static class Program
{
    /// <summary>
    /// Places a tagged object at (x, y) with a Collider2D box of width × height centred there,
    /// which is how Host.Frame measures overlaps.
    /// </summary>
    static GameObject Make(string tag, float x, float y, float width, float height)
    {
        var obj = new GameObject { tag = tag };
        obj.transform.position = new(x, y, 0);
        obj.AddComponent<Collider2D>().size = new(width, height);
        return obj;
    }

    static GameObject Moving(string tag, float height)
    {
        var obj = Make(tag, 0, 0, 1, height);
        obj.AddComponent<ObjectMovement>().speed = 3;
        return obj;
    }

    public static void Scenes()
    {
        // Scenes are factories, so each LoadScene builds new objects rather than reusing those of
        // an earlier load.
        Host.scenes["Menu"] = () => [new GameObject().AddComponent<MenuManager>().gameObject];
        Host.scenes["SampleScene"] = () =>
        {
            var game = new GameObject().AddComponent<GameManager>();
            // These must not be null, because Main reads the score, the slider and the game-over
            // canvas after every frame.
            game.scoreText = new();
            game.sliderDiesel = new();
            game.gameOverCanvas = new();
            game.playCanvas = new();
            var aircraft = Make("Player", -5, 0, 1, 1);
            aircraft.AddComponent<Rigidbody2D>();
            aircraft.AddComponent<AircraftController>().jumpHeight = 300;
            var sky = new GameObject().AddComponent<InfinitySkyBackground>();
            sky.speed = 0.1f;
            sky.gameObject.AddComponent<Renderer>();
            var mountains = new GameObject().AddComponent<SpawnObject>();
            mountains.transform.position = new(10, -4, 0);
            mountains.timeBtw = 3;
            // The templates are not in the returned list, so they get no frames or collisions
            // themselves; only copies made by Instantiate join Host.live.
            mountains.mountains = [Moving("Death", 6), Moving(null, 30)];
            mountains.mountains[1].AddComponent<ScoreManager>();
            var diesel = new GameObject().AddComponent<DieselManager>();
            diesel.timeBtw = 2;
            diesel.dieselObj = [Moving(null, 1)];
            diesel.dieselObj[0].AddComponent<CollectablesManager>();
            // Index 2 is the ground, a Death-tagged strip 100 wide at y = -5, and a test finds it
            // by that index.
            return [game.gameObject, aircraft, Make("Death", 0, -5, 100, 1), sky.gameObject, mountains.gameObject, diesel.gameObject];
        };
    }

    static void Main()
    {
        Scenes();
        SceneManager.LoadScene("Menu");
        while (!Application.quit && ReadLine() is string line)
        {
            // Both inputs are set again from each line, so a click or a Space press lasts one
            // frame.
            Input.mouseButton = line == "click" ? 0 : null;
            Input.key = line == "space" ? KeyCode.Space : null;
            if (line is "Play" or "TryAgain" or "Menu" or "Exit")
            {
                // Only components with a method of that name act on it; the list is a copy, so a
                // call that loads a scene does not break the loop.
                Host.Components.ForEach(c => Host.Call(c, line));
            }
            Host.Frame(0.1f);
            var game = Object.FindAnyObjectByType<GameManager>();
            WriteLine(game == null ? "menu" : $"score {game.scoreText.text} diesel {game.sliderDiesel.value} height "
                + $"{Object.FindAnyObjectByType<AircraftController>().transform.position.Y:0.0}{(game.gameOverCanvas.enabled ? " GAME OVER" : "")}");
        }
    }
}
