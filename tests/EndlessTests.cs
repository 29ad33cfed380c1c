/*
 * Drives the endless scene (build index 1) through taps, contacts and waits, then checks what it
 * spawns, scores and removes. Each test inherits Game's fresh state, including
 * Random.InitState(7), so the drawn pieces come in the same order on every run. That fixed order
 * is what lets the tests assert exact counts, such as 100 draws or one obstacle left at the end.
 * The static helpers find objects in the scene by prefab name or tag. Spawn taps until a wanted
 * piece exists, clearing any standing obstacle first so the ball can go on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndlessTests : Game
{
    /// <summary>
    /// Takes the prefab list pref from the trigert component on right and adds "(Clone)", the
    /// suffix Unity gives instantiated copies, so the names match live pieces.
    /// </summary>
    static string[] PieceNames { get { return G("right").GetComponent<trigert>().pref.Select(p => p.name + "(Clone)").ToArray(); } }
    /// <summary>
    /// Counts live objects tagged obstacol; the draw test keeps it within 0–1, and Spawn uses it to
    /// decide when to clear one.
    /// </summary>
    static int Obstacles { get { return GameObject.FindGameObjectsWithTag("obstacol").Length; } }
    /// <summary>
    /// Text of the epello label, in the form "Epello: N"; the bonus tests parse N after that
    /// 8-character prefix.
    /// </summary>
    static string Epello { get { return Text("epello"); } }
    static Vector3 Scale(string name) { return G(name).transform.localScale; }

    // Taps until the piece comes, clearing a standing obstacle as the ball passes it.
    static GameObject Spawn(string name)
    {
        // Tries up to 500 taps; if the piece never comes, Named(name)[0] indexes an empty array
        // and the test fails there.
        for (int i = 0; i < 500 && Named(name).Length == 0; i++)
        {
            if (Obstacles > 0)
            {
                // Leaves the front part of the obstacle, naming the copy numbered by the current
                // count in the # form, then leaves the back part.
                Exit("plat_obst_fata#" + Named("plat_obst_fata").Length);
                Exit("plat_obst_spate");
                // Uses the same 5.1 s wait that E1 shows is enough for a passed piece to be
                // removed after its exit.
                Wait(5.1f);
            }
            Tap("right");
        }
        return Named(name)[0];
    }

    [Fact]
    public void E1_four_platforms_at_start_and_a_tap_spawns_a_piece_and_pushes_a_resting_ball()
    {
        Open(1);
        // The line starts as four plain platforms 5 apart.
        Assert.Equal(new[] { 5f, 10f, 15f, 20f }, Named("platform(Clone)").Select(p => p.transform.position.z));
        float x = G("platform(Clone)").transform.position.x;
        Tap("right");
        // The four starting platforms plus the one piece this tap drew make 5.
        Assert.Equal(5, Engine.Objects.Count(o => PieceNames.Contains(o.name)));
        Enter("platform(Clone)");
        Tap("right");
        // A tap while the ball rests on a platform sets its velocity to (0, 12.55, 4).
        Assert.Equal(new Vector3(0, 12.55f, 4), Velocity);
        Wait(1);
        Assert.NotEqual(x, G("platform(Clone)").transform.position.x);
        int platforms = Named("platform(Clone)").Length;
        Exit("platform(Clone)");
        Wait(5.1f);
        // 5.1 s after the exit the platform is gone, leaving one fewer.
        Assert.Equal(platforms - 1, Named("platform(Clone)").Length);
    }

    [Fact]
    public void E1_draw_rules_plain_after_special_few_plati_doi_one_obstacle_few_specials()
    {
        Open(1);
        string[] names = PieceNames;
        List<string> drawn = new List<string>();
        for (int i = 0; i < 100; i++)
        {
            // Takes a snapshot of every object before the tap, so only what this tap brought is
            // counted.
            HashSet<GameObject> before = Engine.Objects.ToHashSet();
            Tap("right");
            Wait(0.15f);
            // A cil_platform's clip creates its successor where it stands: that is no draw.
            drawn.AddRange(Engine.Objects.Where(o => !before.Contains(o) && names.Contains(o.name)
                && !before.Any(b => b.name == o.name && b.transform.position.z == o.transform.position.z)).Select(o => o.name));
            // These bounds must hold after every tap, not only at the end: at most one obstacle,
            // four plati_doi and three special_obst at once.
            Assert.InRange(Obstacles, 0, 1);
            Assert.InRange(GameObject.FindGameObjectsWithTag("plati_doi").Length, 0, 4);
            Assert.InRange(GameObject.FindGameObjectsWithTag("special_obst").Length, 0, 3);
        }
        // Exactly one draw for each of the 100 taps.
        Assert.Equal(100, drawn.Count);
        // Every draw that is not a plain platform is followed by a plain one; the range stops at
        // 98, so drawn[i + 1] stays inside the 100 entries.
        Assert.All(Enumerable.Range(0, 99).Where(i => drawn[i] != "platform(Clone)"), i => Assert.Equal("platform(Clone)", drawn[i + 1]));
        Assert.Contains("plati_doi(Clone)", drawn);
        // With the fixed seed, the run ends with exactly one obstacle standing and at least one
        // special.
        Assert.Equal(1, Obstacles);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("special_obst"));
    }

    [Fact]
    public void E2_first_landing_shows_0_each_new_piece_adds_one_and_refills_the_line()
    {
        Open(1);
        Assert.Equal("-1", Text("Score"));
        Enter("platform(Clone)");
        Enter("platform(Clone)");
        // Entering the first platform a second time adds nothing, so the score shows 0.
        Assert.Equal("0", Text("Score"));
        Enter("platform(Clone)#2");
        // The next platform makes the score 1 and puts layer 0 of the Score animator in score++.
        Assert.Equal(("1", "score++"), (Text("Score"), Anim("Score").State(0)));
        Wait(1);
        // Within a second the Line bar shrinks below an x scale of 1; the next new piece sets it
        // back into 1.04–1.05.
        Assert.True(Scale("Line").x < 1);
        Enter("platform(Clone)#3");
        Assert.Equal("2", Text("Score"));
        Assert.InRange(Scale("Line").x, 1.04f, 1.05f);
    }

    [Fact]
    public void E2_a_fifth_point_may_change_the_colour_theme()
    {
        Open(1);
        Color start = G("Score").GetComponent<Text>().color;
        // 80 taps line up enough platforms that landing on each one, #1 to the last, passes five
        // points.
        for (int i = 0; i < 80; i++) Tap("right");
        for (int k = 1; k <= Named("platform(Clone)").Length; k++) Enter("platform(Clone)#" + k);
        Wait(1);
        // With seed 7 the Score text ends in a colour other than its starting one.
        Assert.NotEqual(start, G("Score").GetComponent<Text>().color);
    }

    [Fact]
    public void E3_stars_and_tapped_labels_add_bonus_points()
    {
        Open(1);
        Enter("stea_blue");
        int blue = int.Parse(Epello.Substring("Epello: ".Length));
        // The blue star's bonus falls in 3000–5999; entering the star a second time leaves the
        // total unchanged.
        Assert.InRange(blue, 3000, 5999);
        Enter("stea_blue");
        Assert.Equal("Epello: " + blue, Epello);
        int total = blue;
        // Each tuple gives the piece to spawn, the object to land on, the label it shows, and the
        // points a tap on that label adds to the running total.
        foreach (var (piece, landing, label, points) in new[] { ("platform2(Clone)", "platform2(Clone)", "add_10000(Clone)", 10000),
            ("plati_doi(Clone)", "plat_left", "add_100(Clone)", 1000), ("cil_platform(Clone)", "cil", "add_8000(Clone)", 8000),
            ("plat_fade(Clone)", "plat_fade(Clone)", "add_5000(Clone)", 5000) })
        {
            Spawn(piece);
            Enter(landing);
            Tap(label);
            total += points;
            Assert.Equal("Epello: " + total, Epello);
        }
        Wait(2);
        // Two seconds later every tapped label is gone.
        Assert.All(new[] { "add_10000(Clone)", "add_100(Clone)", "add_8000(Clone)", "add_5000(Clone)" }, label => Assert.Empty(Named(label)));
        // A label that is not tapped fades and goes by itself.
        Exit("plat_fade(Clone)");
        // Removes the first plat_fade so that Spawn has to draw a new one, which Enter then lands
        // on by name.
        Wait(5.1f);
        Enter(Spawn("plat_fade(Clone)").name);
        // This time the add_5000 label is not tapped; there is exactly one, and it is gone two
        // seconds later.
        Assert.Single(Named("add_5000(Clone)"));
        Wait(2);
        Assert.Empty(Named("add_5000(Clone)"));
    }

    /// <summary>
    /// Repeats a hit between delete_triger and the first object tagged fon, up to 30 times, until a
    /// bonus_sphere(Clone) exists, then returns it through G.
    /// </summary>
    static GameObject BonusSphere()
    {
        for (int i = 0; i < 30 && Named("bonus_sphere(Clone)").Length == 0; i++)
            Engine.Contact("hit", G("delete_triger"), GameObject.FindWithTag("fon"));
        return G("bonus_sphere(Clone)");
    }

    [Fact]
    public void E3_the_background_sphere_adds_50000_and_the_label_grows_with_the_number()
    {
        Open(1);
        Enter("stea_blue");
        Assert.Equal(new Vector3(3.9f, 3, 2), Scale("fon_eppelo"));
        BonusSphere();
        // Taps right with the bonus sphere given as the object under the tap.
        Tap("right", "bonus_sphere(Clone)");
        // 50000 on top of the 3000–5999 star bonus gives 53000–55999.
        Assert.InRange(int.Parse(Epello.Substring(8)), 53000, 55999);
        // Each tap here gives the number one more digit, and x rises by 0.1 each time: 4 digits
        // give 3.9, 5 give 4 and 6 give 4.1.
        Assert.Equal(new Vector3(4, 3, 2), Scale("fon_eppelo"));
        Tap("right", "bonus_sphere(Clone)");
        Assert.Equal(new Vector3(4.1f, 3, 2), Scale("fon_eppelo"));
    }

    [Fact]
    public void E4_background_pieces_recycle_ahead_the_bonus_sphere_rises_an_accessory_goes()
    {
        Open(1);
        // A piece the ball has passed may reach the trigger before any background does.
        Engine.Contact("hit", G("delete_triger"), G("platform(Clone)"));
        // The hit on a passed platform removes it, leaving 3 of the 4.
        Assert.Equal(3, Named("platform(Clone)").Length);
        Assert.Equal(new[] { new Vector3(-12, 2, 35.5f), new Vector3(12, 2, 35.5f) }, Named("fon(Clone)").Select(f => f.transform.position));
        Engine.Contact("hit", G("delete_triger"), G("fon_1"));
        Assert.Empty(Named("fon_1"));
        // Once fon_1 is hit and removed, two fon(Clone) stand at z 65.5, 30 beyond the first pair
        // at 35.5.
        Assert.Equal(2, Named("fon(Clone)").Count(f => f.transform.position.z == 65.5f));
        GameObject bonus = BonusSphere();
        float y = bonus.transform.position.y;
        Wait(1);
        // Left alone, the bonus sphere rises within a second, and a tap removes it within 0.6 s.
        Assert.True(bonus.transform.position.y > y);
        Tap("bonus_sphere(Clone)");
        Wait(0.6f);
        Assert.Empty(Named("bonus_sphere(Clone)"));
        Tap("accessory");
        // A tap on the accessory starts its destroy state; 0.6 s later the accessory is gone.
        Assert.Equal("destroy", Anim("accessory").State(0));
        Wait(0.6f);
        Assert.Empty(Named("accessory"));
    }

    [Fact]
    public void E5_pause_menu_freezes_continues_replays_and_goes_home()
    {
        Open(1);
        Tap("pause");
        // Pause stops time and sets layer 0 of three animators; continue puts each into its down
        // state and restores time scale 1.
        Assert.Equal((0f, "ui", "buttons", "pause_up"), (Time.timeScale, Anim("fon_pause").State(0), Anim("menu_pause").State(0), Anim("pause").State(0)));
        Tap("continue");
        Assert.Equal((1f, "ui_down", "buttons_down", "pause_down"), (Time.timeScale, Anim("fon_pause").State(0), Anim("menu_pause").State(0), Anim("pause").State(0)));
        Enter("platform(Clone)");
        Tap("replay");
        Wait(2);
        // Replay reloads index 1 within 2 s, with the score back at "-1" even though the ball had
        // landed first.
        Assert.Equal((1, "-1"), (Scene, Text("Score")));
        Tap("pause");
        Tap("home");
        Wait(2);
        // Home from the pause menu returns to the menu scene, index 0.
        Assert.Equal(0, Scene);
    }
}
