// The example host: registers the build settings, loads the menu and plays the commands typed on standard
// input, one a line, as a player's taps, swipes, keys and contacts.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Open(0);
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            try { Run(Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray()); }
            catch (Exception e) { Console.WriteLine("? " + e.Message); }
        }
    }

    // Loads a scene and runs its first frame, where the scripts' Start runs.
    public static void Open(int index)
    {
        Engine.Load(index);
        Engine.Frame();
    }

    // An object by name (NAME#2 for the second of that name), active ones first, else by tag.
    public static GameObject Find(string name)
    {
        int nth = 1, hash = name.LastIndexOf('#');
        if (hash > 0) { nth = int.Parse(name.Substring(hash + 1)); name = name.Substring(0, hash); }
        GameObject g = Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).Skip(nth - 1).FirstOrDefault()
            ?? GameObject.FindWithTag(name);
        return g ?? throw new ArgumentException("no object " + name);
    }

    static void Run(string[] c)
    {
        if (c.Length == 0) return;
        switch (c[0])
        {
            case "tap": Engine.Tap(Find(c[1]), c.Length > 2 ? Find(c[2]) : null); break;
            case "drag": Engine.Drag(Find(c[1])); break;
            case "swipe": Engine.Swipe(c[1] == "left" ? -40 : 40); break;
            case "key": Engine.Key(Enum.Parse<KeyCode>(c[1])); break;
            case "enter": case "exit": case "stay": case "hit": Engine.Contact(c[0], Find(c[1]), Find(c[2])); break;
            case "wait": Engine.Run(float.Parse(c[1])); break;
            case "load": Open(int.Parse(c[1])); break;
            case "prefs":
                foreach (var p in PlayerPrefs.All) Console.WriteLine(p.Key + " = " + p.Value);
                break;
            case "show":
                if (c.Length > 1) { Show(Find(c[1])); break; }
                Scene s = SceneManager.GetActiveScene();
                Console.WriteLine("scene " + s.buildIndex + " \"" + s.name + "\", timeScale " + Time.timeScale);
                foreach (GameObject g in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Text>() != null))
                    Console.WriteLine(g.name + ": " + g.GetComponent<Text>().text);
                break;
            default: Console.WriteLine("? tap NAME [OVER] | drag NAME | swipe left|right | key E | enter|exit|stay|hit A B | wait S | load N | show [NAME] | prefs"); break;
        }
    }

    static void Show(GameObject g)
    {
        Console.WriteLine(g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position);
        SpriteRenderer r = g.GetComponent<SpriteRenderer>();
        if (r != null) Console.WriteLine("  sprite " + r.sprite?.name + ", alpha " + r.color.a);
        Animator a = g.GetComponent<Animator>();
        if (a != null) Console.WriteLine("  animator " + (a.enabled ? "on" : "off") + ", speed " + a.speed + ", states " + string.Join(" ", a.States)
            + ", bools " + string.Join(" ", a.Bools.Select(b => b.Key + "=" + b.Value)));
        Rigidbody rb = g.GetComponent<Rigidbody>();
        if (rb != null) Console.WriteLine("  velocity " + rb.velocity);
        AudioSource au = g.GetComponent<AudioSource>();
        if (au != null) Console.WriteLine("  audio " + au.clip?.name + (au.isPlaying ? " playing" : " stopped") + ", volume " + au.volume);
        Text t = g.GetComponent<Text>();
        if (t != null) Console.WriteLine("  text " + t.text);
    }
}
