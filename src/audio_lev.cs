/*
 * Runs in-level audio through four AudioSources: this object's own source for music and large
 * effects, and its first three children for pickups, UI clicks and the loss sound, with children
 * from index 3 onward used for star sounds. Most effects play only when PlayerPrefs "sunete" is 1,
 * and music starts only when "muzica" is 1. The music loop and several effects are skipped in the
 * scene with build index 31. Start looks up the sources, so it must run before any other method.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;




public class audio_lev : MonoBehaviour
{

    /// <summary>
    /// Static, so every instance shares these four sources, and whichever instance runs Start last
    /// decides which they are.
    /// </summary>
    static AudioSource adsourse;
    static AudioSource adsourse_2;
    static AudioSource adsourse_3;
    static AudioSource adsourse_4;

    [SerializeField] internal AudioClip spher_enter;
    [SerializeField] internal AudioClip spher_jump;

    [SerializeField] AudioClip[] muzica;
    [SerializeField] AudioClip[] sunete;
    [SerializeField] AudioClip[] efecte;
    [SerializeField] AudioClip final_level;


    private void Awake()
    {
        GameObject.Find("Cameras").AddComponent<AudioListener>();
    }
    private void Start()
    {
        adsourse = GetComponent<AudioSource>();
        adsourse_2 = transform.GetChild(0).GetComponent<AudioSource>();
        adsourse_3 = transform.GetChild(1).GetComponent<AudioSource>();
        adsourse_4 = transform.GetChild(2).GetComponent<AudioSource>();


        if (PlayerPrefs.GetInt("muzica") == 1)
        {
            StartCoroutine(start_muz());
        }
    }
    internal IEnumerator start_muz()
    {
        if (SceneManager.GetActiveScene().buildIndex != 31)
        {
            adsourse.volume = 0.3f;
            bool flag = true;
            while (flag)
            {
                // Random.Range with ints excludes the upper bound, so every index of muzica can
                // come up. Waiting clip length minus 1.5 s means the next track replaces the
                // current one 1.5 s before its end, and the loop never exits on its own.
                adsourse.clip = muzica[Random.Range(0, muzica.Length)];
                adsourse.Play();
                yield return new WaitForSeconds(adsourse.clip.length - 1.5f);
            }
        }
    }
    internal void loser_sound()
    {
        if (PlayerPrefs.GetInt("sunete") == 1)
        {
            adsourse.volume = 0.8f;
            adsourse.clip = sunete[0];
            adsourse.Play();
        }

    }
    internal void sound_coin_ste(string num)
    {
        if (PlayerPrefs.GetInt("sunete") == 1)
        {
            if (SceneManager.GetActiveScene().buildIndex != 31)
            {
                if (num == "coin")
                {
                    // Stopping first makes a repeated pickup restart its sound; num values other
                    // than "coin" and "ste" play nothing.
                    adsourse_2.Stop();
                    adsourse_2.clip = sunete[1];
                    adsourse_2.Play();
                }
                else if (num == "ste")
                {
                    adsourse_2.Stop();
                    adsourse_2.clip = sunete[2];
                    adsourse_2.Play();
                }
            }
        }
    }

    /// <summary>
    /// Only "pause" and "resume" do anything: pause stops the music at once, resume unpauses it and
    /// fades it back in through volume_game.
    /// </summary>
    internal void pause_resume_muz(string i)
    {
        if (i == "pause")
        {
            adsourse.Pause();
        }
        if (i == "resume")
        {
            StartCoroutine(volume_game());
        }
    }

    // coroutine use
    internal IEnumerator volume_game_transfer()
    {
        // Volume reaches zero after about six steps of 0.05 at 0.04 s each, and the loop keeps
        // running toward -1, roughly 27 steps in all.
        for (float i = 0.3f; i >= -1; i -= 0.05f)
        {
            adsourse.volume = i;
            yield return new WaitForSeconds(0.04f);
        }
    }
    internal IEnumerator volume_game()
    {
        adsourse.UnPause();
        for (float i = 0.00f; i <= 0.3f; i += 0.05f)
        {
            adsourse.volume = i;
            yield return new WaitForSeconds(0.04f);
        }
    }
    internal void button_ui_level()
    {
        if (PlayerPrefs.HasKey("sunete") && PlayerPrefs.GetInt("sunete") == 1)
        {
            adsourse_3.clip = sunete[3];
            adsourse_3.volume = 0.5f;
            adsourse_3.Play();
        }
    }
    internal void triumf_sfx()
    {
        if (PlayerPrefs.GetInt("sunete") == 1)
        {
            if (SceneManager.GetActiveScene().buildIndex != 31)
            {
                adsourse.clip = efecte[0];
                adsourse.volume = 0.3f;
                adsourse.Play();
            }
        }
    }
    internal void loser_sfx()
    {

        if (PlayerPrefs.GetInt("sunete") == 1)
        {
            adsourse_4.clip = efecte[1];
            adsourse_4.volume = 2f;
            adsourse_4.priority = 120;
            adsourse_4.Play();
        }
    }
    internal IEnumerator stele_sfx(byte num)
    {
        if (PlayerPrefs.GetInt("sunete") == 1)
        {
            if (SceneManager.GetActiveScene().buildIndex != 31)
            {
                // Plays the star clip once per requested star, each on its own child from index 3
                // onward and 0.65 s apart; a num of 3 needs children 3, 4 and 5.
                byte i = 0;
                int o = 3;
                while (i < num)
                {
                    transform.GetChild(o).GetComponent<AudioSource>().clip = efecte[2];
                    transform.GetChild(o).GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.65f);
                    i++;
                    o++;
                }
            }
        }
    }
    internal void ainu_final_sfx()
    {
        if (PlayerPrefs.GetInt("sunete") == 1)
        {
            if (SceneManager.GetActiveScene().buildIndex != 31)
            {
                adsourse_4.clip = efecte[3];
                adsourse_4.volume = 1f;
                adsourse_4.Play();
            }
        }
    }
    internal IEnumerator obstacol_sfx()
    {
        if (PlayerPrefs.HasKey("sunete") && PlayerPrefs.GetInt("sunete") == 1)
        {
            while (adsourse.volume != 1)
            {
                adsourse.volume += 0.2f;
                yield return new WaitForSeconds(0.02f);
            }
            yield return new WaitForSeconds(1);
            while (adsourse.volume > 0.3f)
            {
                adsourse.volume -= 0.1f;
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
    internal void level_final_mus()
    {
        adsourse.clip = final_level;
        // Starts the final track 66 s in; pl_fin_mus then waits clip length minus 69 s, which
        // leaves the playhead 3 s before the end when it jumps back to 2 s and plays again.
        adsourse.time = 66;
        StartCoroutine("pl_fin_mus");
        StartCoroutine("pl_fin_mus_volume");
    }
    IEnumerator pl_fin_mus()
    {
        bool flag = true;
        while (flag)
        {
            adsourse.Play();
            yield return new WaitForSeconds(adsourse.clip.length - 69);
            adsourse.time = 2;
        }
    }
    IEnumerator pl_fin_mus_volume()
    {
        for (float i = 0; i <= 1; i += 0.1f)
        {
            adsourse.volume = i;
            yield return new WaitForSeconds(0.06f);
        }
    }
    internal void instr_sfx(string num)
    {
        // Any num other than "touch" plays the second clip, and neither branch checks the sound
        // setting.
        if (num == "touch")
        {
            adsourse_2.clip = sunete[4];
            adsourse_2.volume = 1f;
            adsourse_2.Play();
            print("sooooooooooooooooound");
        }
        else
        {
            adsourse_2.clip = sunete[5];
            adsourse_2.volume = 1f;
            adsourse_2.Play();
        }
    }
}
