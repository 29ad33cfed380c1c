/*
 * Plays the level scenes as a player arriving from the menu, with music and sound prefs set before
 * each test. Land and Win build on Enter to put the ball on platform_1, collect stars and reach
 * the finish. The tests then check the timer, stars and coins each level keeps, the jump and swipe
 * rules, tutorials and level pieces. They also check that a win saves and a loss does not, and
 * cover pause and obstacles. timer.time is read as a static, so it reflects the scene opened last.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

// Level n is build index n + 1; level 2 (index 3) has no tutorial.
public class LevelTests : Game
{
    // A player reaches a level from the menu, whose first run turns music and sound on.
    public LevelTests()
    {
        // The base constructor has already cleared PlayerPrefs, so these values stay in place for
        // the test.
        Set("muzica", 1);
        Set("sunete", 1);
    }

    static void Land() { Enter("platform_1"); }

    /// <summary>
    /// Collects stea_1 up to stea_stars (none when stars is 0), reaches finish_plt, then gives the
    /// win 2 s.
    /// </summary>
    static void Win(int stars)
    {
        Land();
        for (int i = 1; i <= stars; i++) Enter("stea_" + i);
        Enter("finish_plt");
        Wait(2);
    }

    /// <summary>
    /// Reads the "_alpha" float of the object's material, which fading pieces lower.
    /// </summary>
    static float MaterialAlpha(string name) { return G(name).GetComponent<MeshRenderer>().material.GetFloat("_alpha"); }

    [Fact]
    public void L1_level_starts_with_the_chosen_ball_its_timer_totals_and_music()
    {
        Set("index_sphere", 2);
        Set("ainu", 1234);
        Set("stele", 7);
        Open(3);
        GameObject ball = G("spheres");
        // index_sphere 2 loads sphere_3, one above the index, at (0, 1, -2).
        Assert.Equal(("sphere_3(Clone)", new Vector3(0, 1, -2)), (ball.name, ball.transform.position));
        // Level 2 allows 13 s; level 14, opened at index 15 below, allows 90.
        Assert.Equal(13f, timer.time);
        // ainu_win and stels_winer show the saved totals, and stels counts the stars collected out
        // of 5.
        Assert.Equal(("1234", "7", "0/5"), (Text("ainu_win"), Text("stels_winer"), Text("stels")));
        cameraa cam = G("Cameras").GetComponent<cameraa>();
        Assert.Equal(cam.color_fon, cam.m[0].GetColor("_Color"));
        Assert.Equal(cam.color_plat, cam.m[1].GetColor("_ec"));
        Wait(0.5f);
        // The music plays because the constructor set muzica to 1.
        Assert.True(G("audio_game(Clone)").GetComponent<AudioSource>().isPlaying);
        Open(15);
        Assert.Equal(90f, timer.time);
    }

    [Fact]
    public void L1_every_fourth_start_after_the_first_requests_an_interstitial_shown_at_the_end()
    {
        string[] starts = new string[9];
        for (int i = 0; i < 9; i++)
        {
            // Clearing the writer's buffer leaves only this Open's messages in each slot.
            output.GetStringBuilder().Clear();
            Open(i < 5 ? 2 : 6);
            starts[i] = output.ToString();
        }
        // Of the nine starts, the fifth and the ninth load an interstitial: every fourth start
        // after the first.
        Assert.Equal(new[] { false, false, false, false, true, false, false, false, true }, starts.Select(s => s.Contains("interstitial") && s.Contains("loaded")));
        Assert.Contains("interstitial ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX loaded", starts[4]);
        // The sixth start destroys the ad loaded at the fifth; the ninth loads one with a
        // different unit id.
        Assert.Contains("interstitial ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX destroyed", starts[5]);
        Assert.Contains("interstitial ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY loaded", starts[8]);
        Win(0);
        Wait(1);
        // The ad loaded at the ninth start is shown one second after the win.
        Assert.Contains("interstitial ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY shown", output.ToString());
    }

    [Fact]
    public void L2_a_tap_jumps_only_while_the_ball_rests_and_a_swipe_jumps_sideways()
    {
        Open(3);
        Land();
        Exit("platform_1");
        Tap("trig");
        // After the exit the ball no longer rests, so the tap does nothing.
        Assert.Equal(Vector3.zero, Velocity);
        Land();
        Tap("trig");
        Assert.Equal(new Vector3(0, 17, 6), Velocity);
        AudioSource sound = G("spheres").GetComponent<AudioSource>();
        Assert.Equal(("spher_jump", true), (sound.clip.name, sound.isPlaying));
        Engine.Swipe(-40);
        // A swipe of -40 adds (-6, 17, 0) to the jump: (0, 17, 6) + (-6, 17, 0) = (-6, 34, 6).
        Assert.Equal(new Vector3(-6, 34, 6), Velocity);
    }

    [Fact]
    public void L2_jump_rules_one_swipe_a_landing_respawn_ignored_level_19_trigger_once()
    {
        Open(3);
        Land();
        Tap("trig", "respawn");
        // A tap with respawn under it does not jump.
        Assert.Equal(Vector3.zero, Velocity);
        Engine.Swipe(40);
        Engine.Swipe(40);
        Tap("trig");
        // Only the first swipe counts, giving (6, 17, 0); the tap after it finds the ball in the
        // air and adds nothing.
        Assert.Equal(new Vector3(6, 17, 0), Velocity);
        Land();
        Engine.Swipe(-40);
        // After a landing, a swipe counts again: (6, 17, 0) + (-6, 17, 0) = (0, 34, 0), because
        // the landing leaves the old velocity in place here.
        Assert.Equal(new Vector3(0, 34, 0), Velocity);

        Open(20);
        Land();
        Tap("trig", "level_19_trig");
        Tap("trig", "level_19_trig");
        Land();
        Tap("trig", "level_19_trig");
        // The first and third taps jump, while the second comes in the air, giving 2 × (0, 17, 6);
        // level_19_trig's collider is off afterwards.
        Assert.Equal(new Vector3(0, 34, 12), Velocity);
        Assert.False(Collider("level_19_trig"));
    }

    [Fact]
    public void L2_tutorials_pause_the_game_twice_then_never()
    {
        foreach (var (index, name, key) in new[] { (2, "touch_tutorial", "touch"), (4, "swipe_tutorial", "1_swipe"), (27, "touch_26_tutorial", "touch_26") })
            for (int k = 0; k < 3; k++)
            {
                Open(index);
                Wait(1);
                // The first two openings pause time within a second; the third does not.
                Assert.Equal(k < 2 ? 0 : 1, Time.timeScale);
                // While a tutorial holds the game, trig's collider is off, so taps cannot jump;
                // the swipe tutorial's trig is not checked here.
                if (name != "swipe_tutorial") Assert.Equal(k == 2, Collider("trig"));
                Wait(2);
                // Two seconds later time runs again, the tutorial is hidden and trig is back on,
                // even on the openings where time was paused.
                Assert.Equal((1f, false, true), (Time.timeScale, G(name).activeSelf, Collider("trig")));
                // The key reads 0 after the first opening and 1 from the second on.
                Assert.Equal(k == 0 ? 0 : 1, Pref(key));
            }
    }

    [Fact]
    public void L3_pieces_carry_the_ball_and_count_stars_coins_time_and_the_finish()
    {
        Open(3);
        Land();
        // Landing makes platform_1 the ball's parent, so the ball rides with it, and sets the ball
        // animator's ne flag.
        Assert.Equal(G("platform_1").transform, G("spheres").transform.parent);
        Assert.True(Anim("spheres").GetBool("ne"));
        for (int i = 1; i <= 3; i++) Enter("stea_" + i);
        Assert.Equal("3/5", Text("stels"));
        Enter("coin_1");
        Assert.InRange(int.Parse(Text("ainu_text")), 800, 1499);
        Enter("4");
        // The piece named 4 shows "+4" and leaves the timer at 15.
        Assert.Equal((15f, "+4"), (timer.time, Text("timer_plus")));
        Enter("finish-trig");
        Assert.True(G("finish_fx").activeSelf);
        Assert.True(Anim("finish").enabled);
    }

    [Fact]
    public void L3_level_pieces_hide_fade_add_time_carry_and_play()
    {
        Open(8);
        Enter("level_7");
        Wait(0.3f);
        Assert.False(G("level_7_group").activeSelf);
        Open(10);
        Enter("level_9");
        Exit("level_9");
        // Leaving level_9 lowers _alpha on all four of its parts to 0.2.
        Assert.All(Enumerable.Range(1, 4), i => Assert.Equal(0.2f, MaterialAlpha("level_9_" + i)));
        Open(11);
        Enter("level_10");
        Assert.Equal(5f, timer.time);
        // level_10 sets the timer to 5 and adds 2400–5999 coins.
        Assert.InRange(int.Parse(Text("ainu_text")), 2400, 5999);
        foreach (int n in new[] { 11, 14, 15, 22 })
        {
            Open(n + 1);
            Enter("level_" + n);
            // Each of these level pieces becomes the ball's parent on entry.
            Assert.Equal(G("level_" + n).transform, G("spheres").transform.parent);
        }
        Exit("level_22");
        Wait(0.5f);
        // Half a second after the exit, level_22_a is partway through its fade.
        Assert.InRange(MaterialAlpha("level_22_a"), 0.1f, 0.9f);
        Open(6);
        Enter("plat_obst_fata");
        Assert.Equal(G("plat_obst_fata").transform, G("spheres").transform.parent);
        Open(13);
        Enter("level_12");
        Assert.True(Anim("spheres").GetBool("ne"));
        Open(20);
        Enter("level_19");
        // level_19 hides level_19_part and sets layer 1 of its animator to obj_lev_19.
        Assert.Equal((false, "obj_lev_19"), (G("level_19_part").activeSelf, Anim("level_19").State(1)));
    }

    [Fact]
    public void L4_win_saves_stars_unlocks_the_next_level_adds_coins_and_lights_stars()
    {
        Set("stele", 4);
        Set("ainu", 100);
        Open(3);
        Land();
        Enter("coin_1");
        int coins = int.Parse(Text("ainu_text"));
        Win(3);
        Wait(4);
        // Three stars collected save 2 under level 2's key "2" and set count_open_level to 3. The
        // coins are added to the 100, and stele goes from 4 to 6.
        Assert.Equal((2, 3, 100 + coins, 6), (Pref("2"), Pref("count_open_level"), Pref("ainu"), Pref("stele")));
        // The sprites show the 2 saved stars lit and the third as stea_sur.
        Assert.Equal(new[] { "stea_yellow", "stea_yellow", "stea_sur" }, new[] { "star_1", "star_2", "star_3" }.Select(Sprite));
        Assert.Equal(("6", (100 + coins).ToString(), "Alya - 3"), (Text("stels_winer"), Text("ainu_win"), Text("arya")));
        Assert.StartsWith("Time - ", Text("time_win"));
    }

    [Fact]
    public void L4_star_thresholds_and_a_best_that_is_never_lowered()
    {
        int[] collected = { 2, 3, 4, 5, 0 };
        // Select is lazy; ToArray plays the five wins in order.
        int[] saved = collected.Select(k =>
        {
            Open(3);
            Win(k);
            Wait(2.5f);
            Assert.Equal(Pref("stele").ToString(), Text("stels_winer"));
            return Pref("2");
        }).ToArray();
        // Collecting 2, 3, 4 and 5 saves 1, 2, 2 and 3; the final win with 0 keeps the best of 3.
        Assert.Equal(new[] { 1, 2, 2, 3, 3 }, saved);
        // stele grows only by gains over the best: 1 + 1 + 0 + 1 + 0 = 3.
        Assert.Equal(3, Pref("stele"));
    }

    [Fact]
    public void L4_count_open_level_is_never_lowered_and_at_most_30()
    {
        Set("count_open_level", 20);
        Open(3);
        Win(0);
        // Winning level 2 would unlock up to 3, lower than the saved 20, so the value stays at 20.
        Assert.Equal(20, Pref("count_open_level"));
        Open(31);
        Win(0);
        // Winning level 30 stores 30, not 31.
        Assert.Equal(30, Pref("count_open_level"));
    }

    [Fact]
    public void L5_time_out_or_an_obstacle_loses_without_saving()
    {
        Open(3);
        Wait(13);
        // When the 13 s run out, time stops and Cameras plays loser_ with its los flag set.
        Assert.Equal((0f, "loser_", true), (Time.timeScale, Anim("Cameras").State(0), Anim("Cameras").GetBool("los")));
        Wait(1);
        Assert.True(G("lose_panel").activeSelf);
        // A loss writes neither the level's key nor count_open_level.
        Assert.False(PlayerPrefs.HasKey("2") || PlayerPrefs.HasKey("count_open_level"));
        Open(3);
        Enter("obstacle");
        Assert.Equal((0f, "loser_"), (Time.timeScale, Anim("Cameras").State(0)));
        // A loss after the finish, before the win screen comes up.
        Open(3);
        Land();
        Enter("stea_1");
        Enter("finish_plt");
        Enter("obstacle");
        Wait(3);
        // A star and the finish before the obstacle still save nothing: no level key, unlock or
        // coins, and stele reads 0.
        Assert.False(PlayerPrefs.HasKey("2") || PlayerPrefs.HasKey("count_open_level") || PlayerPrefs.HasKey("ainu") || Pref("stele") != 0);
    }

    [Fact]
    public void L6_pause_resume_replay_next_level_and_home()
    {
        Open(3);
        Wait(0.5f);
        Tap("pause");
        // Pause stops time, plays prim_pause, enables bloom on Camera_ui, removes touch_move from
        // swip and pauses the music; resume reverses each of these.
        Assert.Equal((0f, "prim_pause", true), (Time.timeScale, Anim("Cameras").State(0), G("Camera_ui").GetComponent<BloomOptimized>().enabled));
        Assert.Null(G("swip").GetComponent<touch_move>());
        Assert.False(G("audio_game(Clone)").GetComponent<AudioSource>().isPlaying);
        Tap("resume");
        Assert.Equal((1f, "second_pause", true), (Time.timeScale, Anim("Cameras").State(0), G("audio_game(Clone)").GetComponent<AudioSource>().isPlaying));
        Assert.NotNull(G("swip").GetComponent<touch_move>());
        Enter("stea_1");
        Tap("replay");
        Wait(1.5f);
        // Replay reloads index 3 with stels back at 0/5, dropping the star collected before it.
        Assert.Equal((3, "0/5"), (Scene, Text("stels")));
        Tap("next_level");
        Wait(1.5f);
        Assert.Equal(4, Scene);
        Tap("home");
        Wait(1.5f);
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void L6_replay_and_home_after_a_loss()
    {
        Open(3);
        Enter("stea_1");
        Enter("obstacle");
        Wait(1);
        Tap("replay_los");
        Wait(1.5f);
        // After a loss, replay_los and home_los both restore time scale 1.
        Assert.Equal((3, 1f, "0/5"), (Scene, Time.timeScale, Text("stels")));
        Enter("obstacle");
        Wait(1);
        Tap("home_los");
        Wait(1.5f);
        Assert.Equal((0, 1f), (Scene, Time.timeScale));
    }

    /// <summary>
    /// A hit starts the given obstacle's own animator. An exit may leave Cameras' layer 0 without a
    /// state, so the exit is repeated up to 20 times until a shake state or New State is set. By
    /// 0.25 s later time runs at 0.3, and two seconds after that it is back to 1.
    /// </summary>
    static void ShakeOnExit(string animated)
    {
        Hit("plat_obst_fata");
        Assert.True(Anim(animated).enabled);
        for (int i = 0; i < 20 && Anim("Cameras").State(0) == null; i++) Exit("plat_obst_fata");
        Assert.Contains(Anim("Cameras").State(0), new[] { "for_obst", "for_obst_2", "for_obst_3", "for_obst_4", "New State" });
        Wait(0.25f);
        Assert.Equal(0.3f, Time.timeScale);
        Wait(2);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void L7_obstacles_start_on_contact_and_shake_the_camera_and_slow_time_on_exit()
    {
        Open(6);
        ShakeOnExit("obstrt");
        Exit("plat_obst_spate");
        Wait(5.1f);
        // Exiting the back part, then waiting 5.1 s, removes obstrt.
        Assert.Empty(Named("obstrt"));
        Assert.InRange(G("audio_game(Clone)").GetComponent<AudioSource>().volume, 0.29f, 0.31f);
        Open(9);
        ShakeOnExit("obstrt");
        Open(30);
        ShakeOnExit("obst_29");
    }

    [Fact]
    public void L7_movers_walls_special_obstacles_pushes_titles_drag_and_tools()
    {
        Open(7);
        move mover = G("mover").GetComponent<move>();
        sbyte first = mover.target_x;
        Enter("wall_right", "mover");
        // Entering wall_right flips the sign of target_x, and hitting wall_left flips it back; the
        // cast is needed because negating an sbyte gives an int.
        Assert.Equal((sbyte)-first, mover.target_x);
        Hit("wall_left", "mover");
        Assert.Equal(first, mover.target_x);
        Open(14);
        Exit("special");
        Wait(0.1f);
        // Leaving the special obstacle removes it within 0.1 s and sets special_group's x flag.
        Assert.Empty(Named("special"));
        Assert.True(Anim("special_group").GetBool("x"));
        Open(13);
        Enter("level_12");
        Wait(0.1f);
        Engine.Contact("stay", G("spheres"), G("level_12"));
        Wait(0.1f);
        // A stay contact on level_12 gives the ball the tap jump's (0, 17, 6).
        Assert.Equal(new Vector3(0, 17, 6), Velocity);
        for (int k = 0; k < 2; k++)
        {
            Open(31);
            Enter("level_final");
            // level_final plays final in Cameras only on the first of the two openings.
            Assert.Equal(k == 0 ? "final" : null, Anim("Cameras").State(0));
        }
        Open(27);
        Engine.Drag(G("scene_26"));
        Assert.Equal(0.5f, Anim("scene_26").speed);
        Tap("scene_26");
        // Dragging scene_26 sets its animator speed to 0.5; a tap sets it to 3.7.
        Assert.Equal(3.7f, Anim("scene_26").speed);
        Engine.Key(KeyCode.E);
        // Pressing E gives cube_map a texture.
        Assert.NotNull(G("cube").GetComponent<cube_map>().texture);
        pause hold = G("time_hold").GetComponent<pause>();
        hold.time = 0.5f;
        hold.enabled = true;
        Wait(0.1f);
        // An enabled pause component with time 0.5 sets the time scale to 0.5 within 0.1 s.
        Assert.Equal(0.5f, Time.timeScale);
    }
}
