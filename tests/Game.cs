// Each test starts with PlayerPrefs cleared and plays the example's scenes as a player would; it fails
// when a script threw an exception that the engine stand-in caught.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// With the assembly attribute above, tests run one at a time, as the shared statics reset below
/// require: PlayerPrefs, Time.timeScale, Engine.Errors and Console.
/// </summary>
[Collection("game")]
public abstract class Game : IDisposable
{
    /// <summary>
    /// Registers the scenes once, before any test calls Open.
    /// </summary>
    static Game() { Scenes.Register(); }

    /// <summary>
    /// Collects everything written to Console during a test; the tests read the ad messages from
    /// it.
    /// </summary>
    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test. Seed 7
    /// makes random draws repeat, and being online lets the menu's rate prompt appear.
    /// </summary>
    protected Game()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.Errors.Clear();
        Engine.Quit = false;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        UnityEngine.Random.InitState(7);
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        // Console is restored before this check, so a test that fails here does not leave the next
        // test's output captured.
        Assert.Empty(Engine.Errors);
    }

    protected static void Open(int index) { Program.Open(index); }
    protected static GameObject G(string name) { return Program.Find(name); }
    protected static void Tap(string name, string over = null) { Engine.Tap(G(name), over == null ? null : G(over)); }
    /// <summary>
    /// The default second object, spheres, is the ball; Enter, Exit and Hit differ only in the
    /// contact kind.
    /// </summary>
    protected static void Enter(string a, string b = "spheres") { Engine.Contact("enter", G(b), G(a)); }
    protected static void Exit(string a, string b = "spheres") { Engine.Contact("exit", G(b), G(a)); }
    protected static void Hit(string a, string b = "spheres") { Engine.Contact("hit", G(b), G(a)); }
    protected static void Wait(float seconds) { Engine.Run(seconds); }

    protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
    protected static void Set(string key, int value) { PlayerPrefs.SetInt(key, value); }
    protected static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }
    protected static string Text(string name) { return G(name).GetComponent<Text>().text; }
    protected static string Sprite(string name) { return G(name).GetComponent<SpriteRenderer>().sprite.name; }
    protected static float Alpha(string name) { return G(name).GetComponent<SpriteRenderer>().color.a; }
    protected static Animator Anim(string name) { return G(name).GetComponent<Animator>(); }
    protected static bool Collider(string name) { return G(name).GetComponent<BoxCollider>().enabled; }
    protected static Vector3 Velocity { get { return G("spheres").GetComponent<Rigidbody>().velocity; } }
    protected static GameObject[] Named(string name) { return Engine.Objects.Where(o => o.name == name).ToArray(); }
    protected static T Field<T>(object target, string name)
    {
        // GetField returns null for an unknown name, so a misspelt field throws here.
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }
}
