/*
 * Checks the menu scene, index 0, from a first run onwards, with PlayerPrefs set beforehand where
 * a test needs earlier progress. Taps go to objects by name. Results are read from prefs, sprites,
 * texts, animator layer states, audio sources and the ad messages written to Console. Several
 * prefs are shared across features: the level keys "1" to "30" with count_open_level drive the
 * level grid, the star total and the ball shop. ainu is spent in the shop and paid out for rating,
 * and rate counts openings for the rate prompt.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void M1_menu_opens_with_first_run_keys_music_banner_and_the_first_two_levels()
    {
        Open(0);
        Wait(1);
        // A first run writes these defaults.
        Assert.Equal(new[] { 1, 1, 0, 0, 1 }, new[] { "muzica", "sunete", "index_sphere", "ainu", "rate" }.Select(Pref));
        AudioSource music = G("audio").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.Equal("menu_music_0", music.clip.name);
        Assert.Contains("banner ca-app-pub-0000000000000000/0000000000 loaded", output.ToString());
        // Level 2 is open with no stars and level 3 is locked, so the first two levels start
        // unlocked.
        Assert.Equal("stars_0", Sprite("2"));
        Assert.Equal(0, G("2").GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal("block_level", Sprite("3"));
        // 30 levels at up to 3 stars each give 90.
        Assert.Equal("0/90", Text("all_stels_text"));
    }

    [Fact]
    public void M1_saved_stars_unlock_levels_and_the_total_counts_up()
    {
        Set("1", 3);
        Set("2", 2);
        Set("count_open_level", 3);
        Set("muzica", 0);
        Open(0);
        // Levels 1 and 2 show their saved stars, level 3 is open up to count_open_level, and level
        // 4 is locked.
        Assert.Equal(new[] { "stars_3", "stars_2", "stars_0", "block_level" }, new[] { "1", "2", "3", "4" }.Select(Sprite));
        // The menu writes the sum of the level keys into stele: 3 + 2 = 5.
        Assert.Equal(5, Pref("stele"));
        Assert.Equal("5/90", Text("all_stels_text"));
        Wait(0.6f);
        // stels_menu counts up to the total: it has not reached 5/90 after 0.6 s but has by 1.6 s.
        Assert.NotEqual("5/90", Text("stels_menu"));
        Wait(1);
        Assert.Equal("5/90", Text("stels_menu"));
        Assert.False(G("audio").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void M1_lifehack_shows_every_level_with_full_stars()
    {
        Set("lifehack", 1);
        Open(0);
        Assert.All(Enumerable.Range(1, 30), n => Assert.Equal("stars_3", Sprite(n.ToString())));
        // 30 levels × 3 give 90 stars.
        Assert.Equal(90, Pref("stele"));
        Assert.Equal("90/90", Text("all_stels_text"));
    }

    [Fact]
    public void M2_level_pages_move_by_2000_within_their_ends_and_are_restored()
    {
        Open(0);
        Tap("sageata_menu_stanga");
        // The second left tap on the first page does nothing.
        Tap("sageata_menu_stanga");
        Assert.Equal(0, G("All_levels").transform.localPosition.x);
        // The arrow at an end is dimmed to 0.2; a usable arrow is at 0.8.
        Assert.Equal((0.8f, 0.2f), (Alpha("sageata_menu_dreapta"), Alpha("sageata_menu_stanga")));
        Tap("sageata_menu_dreapta");
        Assert.Equal(-2000, G("All_levels").transform.localPosition.x);
        Assert.Equal((0.8f, 0.8f), (Alpha("sageata_menu_dreapta"), Alpha("sageata_menu_stanga")));
        Tap("sageata_menu_dreapta");
        Tap("sageata_menu_dreapta");
        // Three right taps stop at -4000, the last of three pages 2000 apart.
        Assert.Equal(-4000, G("All_levels").transform.localPosition.x);
        Assert.Equal((0.2f, 0.8f), (Alpha("sageata_menu_dreapta"), Alpha("sageata_menu_stanga")));
        Assert.Equal(-4000, Pref("pos_level_start"));
        Open(0);
        // The page saved in pos_level_start comes back on the next open.
        Assert.Equal(-4000, G("All_levels").transform.localPosition.x);
    }

    [Fact]
    public void M3_an_unlocked_level_loads_after_the_transition_and_a_locked_one_does_nothing()
    {
        Open(0);
        Tap("5");
        Wait(1.5f);
        // Level 5 is locked, so 1.5 s later the menu is still the active scene.
        Assert.Equal(0, Scene);
        Tap("1");
        // An open level plays menu_sfx_4, fades the music to 0 within 0.5 s, then loads index 2 a
        // second later and destroys the banner.
        Assert.Equal(("menu_sfx_4", true), (G("audio_sfx").GetComponent<AudioSource>().clip.name, G("audio_sfx").GetComponent<AudioSource>().isPlaying));
        Wait(0.5f);
        Assert.Equal(0, G("audio").GetComponent<AudioSource>().volume);
        Wait(1);
        Assert.Equal(2, Scene);
        Assert.Contains("banner ca-app-pub-0000000000000000/0000000000 destroyed", output.ToString());
    }

    [Fact]
    public void M4_settings_panel_music_and_sound_toggles()
    {
        Open(0);
        Tap("play_menu");
        Tap("settings_gear");
        // The gear toggles layer 2 of the Main Camera animator between settings and
        // settings_close.
        Assert.Equal("settings", Anim("Main Camera").State(2));
        Tap("settings_gear");
        Assert.Equal("settings_close", Anim("Main Camera").State(2));
        Wait(1);
        AudioSource music = G("audio").GetComponent<AudioSource>(), click = G("audio_sfx").GetComponent<AudioSource>();
        Tap("settings_music");
        // Music off writes 0, swaps the sprite and stops the music; turning it on writes 1 and
        // restarts it within 0.6 s.
        Assert.Equal((0, "music_off", false), (Pref("muzica"), Sprite("settings_music"), music.isPlaying));
        Tap("settings_music");
        Wait(0.6f);
        Assert.Equal((1, "music_on", true), (Pref("muzica"), Sprite("settings_music"), music.isPlaying));
        Tap("settings_sound");
        Assert.Equal((0, "sound_off"), (Pref("sunete"), Sprite("settings_sound")));
        Tap("arrow_menu_sphere_right");
        // With sound off, a carousel arrow plays no click; once sound is on, the arrow plays
        // menu_sfx_3.
        Assert.False(click.isPlaying);
        Tap("settings_sound");
        Tap("arrow_menu_sphere_right");
        Assert.Equal((1, "sound_on", "menu_sfx_3", true), (Pref("sunete"), Sprite("settings_sound"), click.clip.name, click.isPlaying));
    }

    [Fact]
    public void M5_play_hides_the_ball_selectors_and_closes_panels_and_back_restores_them()
    {
        Open(0);
        Tap("play_menu");
        Tap("back_menu");
        Wait(0.5f);
        Tap("settings_gear");
        Tap("copyright");
        Tap("play_menu");
        Animator menu = Anim("Main Camera");
        // Play sets layers 0 and 1 and closes the settings and credits panels that were opened
        // before it.
        Assert.Equal(new[] { "play", "vs", "settings_close", "credit_off" }, new[] { 0, 1, 2, 4 }.Select(menu.State));
        // While the play view is up, every select object is invisible and cannot be tapped; back
        // restores both within 0.4 s.
        Assert.All(Named("select"), s => Assert.Equal(0, s.GetComponent<SpriteRenderer>().color.a));
        Assert.All(Named("select"), s => Assert.False(s.GetComponent<BoxCollider>().enabled));
        Tap("back_menu");
        Wait(0.4f);
        Assert.Equal("back_menu", menu.State(0));
        Assert.All(Named("select"), s => Assert.Equal(1, s.GetComponent<SpriteRenderer>().color.a));
        Assert.All(Named("select"), s => Assert.True(s.GetComponent<BoxCollider>().enabled));
    }

    [Fact]
    public void M6_buying_two_balls_then_selecting_one()
    {
        Set("ainu", 400000);
        // Eight levels at 3 stars give 24 stars, with 400000 ainu to spend.
        for (int n = 1; n <= 8; n++) Set(n.ToString(), 3);
        Set("count_open_level", 8);
        Open(0);
        Tap("select#2");
        // The second ball costs 69999: 400000 - 69999 = 330001, shown in ainu_ at once.
        Assert.Equal(("select", 1, 330001, "330001"), (Sprite("select#2"), Pref("2_sph"), Pref("ainu"), Text("ainu_")));
        Tap("select#3");
        // The third ball costs 300001, leaving 30000.
        Assert.Equal(("select", 1, 30000), (Sprite("select#3"), Pref("3_sph"), Pref("ainu")));
        Tap("select#3");
        // A tap on an owned ball selects it: select#3 stores index_sphere 2, one below its number,
        // and select#1 goes back to the select sprite.
        Assert.Equal(("select_on", 2, "select"), (Sprite("select#3"), Pref("index_sphere"), Sprite("select#1")));
    }

    [Fact]
    public void M6_refusals_for_short_coins_or_short_stars_take_nothing()
    {
        Set("ainu", 69998);
        for (int n = 1; n <= 4; n++) Set(n.ToString(), 3);
        Set("count_open_level", 4);
        Open(0);
        Tap("select#2");
        // 69998 is one short of the 69999 price, so nothing is taken; the sprite shows block,
        // layer 3 plays noo and menu_sfx_2 sounds.
        Assert.Equal(("block", 69998, false), (Sprite("select#2"), Pref("ainu"), PlayerPrefs.HasKey("2_sph")));
        Assert.Equal("noo", Anim("Main Camera").State(3));
        Assert.Equal("menu_sfx_2", G("audio_sfx").GetComponent<AudioSource>().clip.name);

        Set("ainu", 2000000);
        Set("4", 2);
        Open(0);
        Tap("select#2");
        Tap("select#5");
        // With plenty of coins but only 3 + 3 + 3 + 2 = 11 stars, ball 2 shows block, ball 5 shows
        // block3, and nothing is bought.
        Assert.Equal(("block", "block3", 2000000), (Sprite("select#2"), Sprite("select#5"), Pref("ainu")));
        Assert.False(PlayerPrefs.HasKey("2_sph") || PlayerPrefs.HasKey("5_sph"));
    }

    /// <summary>
    /// The carousel script on all_sphe; the tests read its private colour and material arrays.
    /// </summary>
    static transf_event Carousel { get { return G("all_sphe").GetComponent<transf_event>(); } }

    [Fact]
    public void M7_world_carousel_steps_recolours_and_is_restored()
    {
        Open(0);
        Tap("arrow_menu_sphere_right");
        Wait(1);
        Tap("arrow_menu_sphere_right");
        Wait(1);
        Assert.Equal(2, Pref("ind_pos"));
        // Each step moves all_sphe 30 to the left, so two steps reach x -60.
        Assert.InRange(G("all_sphe").transform.position.x, -60.5f, -59.5f);
        Material[] mats = Field<Material[]>(Carousel, "materialele");
        // The carousel sets "_c" on its two materials from col_fon and col_rot at the current
        // index.
        Assert.Equal(Field<Color[]>(Carousel, "col_fon")[2], mats[0].GetColor("_c"));
        Assert.Equal(Field<Color[]>(Carousel, "col_rot")[2], mats[1].GetColor("_c"));
        Assert.Equal((1f, 1f), (Alpha("arrow_menu_sphere_right"), Alpha("arrow_menu_sphere_left")));
        Open(0);
        Wait(1);
        // Reopening restores the stored world and its position.
        Assert.InRange(G("all_sphe").transform.position.x, -60.5f, -59.5f);
    }

    [Fact]
    public void M7_carousel_ends_hold_at_the_first_and_the_fifth_world()
    {
        Open(0);
        Tap("arrow_menu_sphere_left");
        // A left tap at the first world keeps ind_pos at 0 and dims the left arrow.
        Assert.Equal((0, 0.2f), (Pref("ind_pos"), Alpha("arrow_menu_sphere_left")));
        for (int i = 0; i < 5; i++)
        {
            Tap("arrow_menu_sphere_right");
            Wait(1);
        }
        Tap("arrow_menu_sphere_right");
        Tap("arrow_menu_sphere_right");
        Wait(1);
        // Seven right taps stop at ind_pos 4 and x -120, the fifth world, with the right arrow
        // dimmed.
        Assert.Equal((4, 0.2f), (Pref("ind_pos"), Alpha("arrow_menu_sphere_right")));
        Assert.InRange(G("all_sphe").transform.position.x, -120.5f, -119.5f);
        Assert.Equal(Field<Color[]>(Carousel, "col_fon")[4], Field<Material[]>(Carousel, "materialele")[0].GetColor("_c"));
    }

    [Fact]
    public void M8_rate_prompt_on_the_third_open_holds_play_rating_pays_100000_and_play_and_back_work_after()
    {
        int opened = Application.Opened.Count;
        Open(0);
        Open(0);
        Open(0);
        Wait(2.5f);
        Assert.True(Anim("rate").enabled);
        // The third open brings up the prompt within 2.5 s and turns off play's collider until it
        // is answered.
        Assert.False(Collider("play_menu"));
        Tap("rti");
        Wait(1);
        Assert.Equal(opened + 1, Application.Opened.Count);
        // Rating adds one entry to Application.Opened, pays 100000 and sets rate_1.
        Assert.Equal((100000, 1, "100000"), (Pref("ainu"), Pref("rate_1"), Text("ainu_")));
        Assert.True(Collider("play_menu"));
        Assert.False(G("rate").activeSelf);
        Tap("settings_gear");
        Tap("copyright");
        Tap("play_menu");
        Assert.Equal(("play", "credit_off"), (Anim("Main Camera").State(0), Anim("Main Camera").State(4)));
        Tap("back_menu");
        Wait(0.4f);
        Assert.All(Named("select"), s => Assert.Equal(1, s.GetComponent<SpriteRenderer>().color.a));
    }

    [Fact]
    public void M8_rate_prompt_rules_every_third_open_online_and_never_once_rated()
    {
        Set("rate", 1);
        Open(0);
        Wait(2.5f);
        // rate was preset to 1 and this open makes it 2, not a multiple of three, so no prompt
        // shows.
        Assert.False(Anim("rate").enabled);
        Application.internetReachability = NetworkReachability.NotReachable;
        Open(0);
        Wait(2.5f);
        // The next open makes rate 3, but the prompt does not show while offline.
        Assert.False(Anim("rate").enabled);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Set("ainu", 9999950);
        Open(0);
        Open(0);
        Open(0);
        Wait(2.5f);
        Tap("ics");
        Wait(1);
        // Closing the prompt with ics pays nothing.
        Assert.Equal((9999950, false), (Pref("ainu"), G("rate").activeSelf));
        Open(0);
        Open(0);
        Open(0);
        Wait(2.5f);
        Tap("rti");
        // 9999950 + 100000 is capped at 9999999.
        Assert.Equal(9999999, Pref("ainu"));
        Open(0);
        Open(0);
        Open(0);
        Wait(2.5f);
        // Each of the 11 opens added 1 to the preset 1. At 12, a multiple of three, the prompt
        // still stays away because the player has rated.
        Assert.Equal(12, Pref("rate"));
        Assert.False(Anim("rate").enabled);
    }

    [Fact]
    public void M9_credits_show_and_hide_and_twenty_taps_unlock_everything_once()
    {
        Open(0);
        Tap("copyright");
        Assert.Equal("credit_on", Anim("Main Camera").State(4));
        Tap("copyright");
        Assert.Equal("credit_off", Anim("Main Camera").State(4));
        for (int i = 0; i < 19; i++) Tap("credit");
        // The first 19 taps unlock nothing.
        Assert.False(PlayerPrefs.HasKey("lifehack"));
        Tap("credit");
        // The 20th tap sets lifehack, opens all 30 levels and sets ainu to 9999999, and the texts
        // update at once.
        Assert.Equal((1, 30, 9999999), (Pref("lifehack"), Pref("count_open_level"), Pref("ainu")));
        Assert.Equal(("90/90", "90/90", "9999999", "stars_3"), (Text("all_stels_text"), Text("stels_menu"), Text("ainu_"), Sprite("30")));
        Set("ainu", 5);
        for (int i = 0; i < 20; i++) Tap("credit");
        // Another 20 taps leave ainu at 5, so the unlock happens only once.
        Assert.Equal(5, Pref("ainu"));
    }

    [Fact]
    public void M10_quit_ends_the_application()
    {
        Open(0);
        Tap("quit_game");
        // quit_game sets Engine.Quit.
        Assert.True(Engine.Quit);
    }
}
