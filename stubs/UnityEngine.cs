// Stand-in for the Unity engine, not Unity: what the scripts call, and a plain host loop.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class VectorNames
{
    extension(Vector2)
    {
        public static Vector2 zero => Vector2.Zero;
        public static Vector2 up => Vector2.UnitY;
    }
    extension(Vector3)
    {
        public static Vector3 left => -Vector3.UnitX;
    }
}

public struct Quaternion { }

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Object
{
    public static T FindAnyObjectByType<T>() => Host.Components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Host.live.Remove(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var obj = new GameObject { tag = original.tag };
        obj.transform.position = position;
        obj.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        obj.components.ForEach(c => c.gameObject = obj);
        Host.live.Add(obj);
        return obj;
    }
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    public List<Component> components = new();

    public bool CompareTag(string tag) => this.tag == tag;

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour { }

public class Canvas : Behaviour { }

public class Rigidbody2D : Component
{
    public Vector2 linearVelocity;
    // Massa 1, ett fysiksteg på 0,02 s
    public void AddForce(Vector2 force) => linearVelocity += force * 0.02f;
}

public class Collider2D : Component
{
    public Vector2 size;
}

public class Material
{
    public Vector2 mainTextureOffset;
}

public class Renderer : Component
{
    public Material material = new();
}

public static class Time
{
    public static float deltaTime, time, timeScale = 1;
}

public enum KeyCode { Space }

public static class Input
{
    public static int? mouseButton;
    public static KeyCode? key;
    public static bool GetMouseButtonDown(int button) => mouseButton == button;
    /// <summary>
    /// Reports the key in every frame it stays set, unlike Unity, where GetKeyDown is true only in
    /// the frame of the press.
    /// </summary>
    public static bool GetKeyDown(KeyCode code) => key == code;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static bool quit;
    public static void Quit() => quit = true;
}

public static class Host
{
    public static List<GameObject> live = new();
    public static Dictionary<string, Func<List<GameObject>>> scenes = new();
    static HashSet<Component> started = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public static List<Component> Components => live.SelectMany(g => g.components).ToList();

    public static void Call(Component c, string method, params object[] args) =>
        c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);

    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        // Disabled behaviours still get Start and Update here, unlike Unity, which skips Update
        // while enabled is false.
        foreach (var c in Components)
        {
            if (started.Add(c))
            {
                Call(c, "Start");
            }
            Call(c, "Update");
        }
        foreach (var rb in Components.OfType<Rigidbody2D>())
        {
            rb.linearVelocity -= Vector2.UnitY * 9.81f * Time.deltaTime;
            rb.transform.position += new Vector3(rb.linearVelocity * Time.deltaTime, 0);
        }
        var colliders = Components.OfType<Collider2D>();
        var now = new HashSet<(Collider2D, Collider2D)>();
        foreach (var a in colliders)
        {
            foreach (var b in colliders)
            {
                var d = Vector3.Abs(a.transform.position - b.transform.position) * 2;
                // Any two overlapping colliders trigger here, with no Rigidbody2D needed and no
                // OnTriggerExit2D sent, unlike Unity.
                if (a != b && d.X < a.size.X + b.size.X && d.Y < a.size.Y + b.size.Y)
                {
                    now.Add((a, b));
                    var message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    a.gameObject.components.ForEach(c => Call(c, message, b));
                }
            }
        }
        touching = now;
    }
}
