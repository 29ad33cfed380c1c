using UnityEngine;

using System.Collections;

using System.Collections.Generic;

using UnityEngine.UI;

using UnityEngine.SceneManagement;

using GoogleMobileAds.Api;

using UnityStandardAssets.ImageEffects;

/// <summary>
/// Level-end screen: stars, coins, the interstitial counter, pause and resume, and win or lose
/// effects.
/// </summary>
public class ui : MonoBehaviour {

    [SerializeField]

    SpriteRenderer[] stele;

    [SerializeField]

    Sprite stea_yellow;

    [SerializeField]

    Sprite stea_sur;

    [SerializeField]

    Sprite[] butt_win;

    [SerializeField]

    SpriteRenderer[] sprite_but;

    [SerializeField]

    Color[] col_front;

    internal static bool win = true;

    /// <summary>
    /// anim and bloom are static and assigned in Start, so the static loser needs Start to have run
    /// in this scene.
    /// </summary>
    static Animator anim;

    static BloomOptimized bloom;

    [SerializeField]

    Sprite[] spr_front;

    [SerializeField]

    SpriteRenderer sr_front;

    Animator cam_anim;

    GameObject[] gm;

    GameObject g;

    Text ainu_win_text;

    internal Text ste_win_text;

    int al_star;

    internal int stelele;

    internal int steles;

    static string interAdID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

    static string interVAdID = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";

    static int adlevel = 6;

    bool for_ads;

    internal static InterstitialAd interAd;

    static GameObject audio;

    bool settings_closed = true;

    void Start ()
    {
        // Both branches give 4, so adlevel is 4 in every scene.
        if (SceneManager.GetActiveScene().buildIndex-1<=3)
            adlevel = 4;
        else adlevel= 4;

        if (SceneManager.GetActiveScene().buildIndex-1 == 1)
            adlevel = 4;

        // Counts level starts. The first one stores 0. When the count reaches adlevel, an ad is
        // requested and the count returns to 0, so after that an ad is requested every fourth
        // start.
        if (!PlayerPrefs.HasKey("ads")) PlayerPrefs.SetInt("ads", 0);
        else
            PlayerPrefs.SetInt("ads", PlayerPrefs.GetInt("ads") + 1);
        if (PlayerPrefs.HasKey("ads") && PlayerPrefs.GetInt("ads") >= adlevel)
        {
            PlayerPrefs.SetInt("ads", 0);
            // Scenes with buildIndex - 1 up to 3 use the first ad unit; later scenes use the
            // second.
            if (SceneManager.GetActiveScene().buildIndex-1 <= 3)
                interAd = new InterstitialAd(interAdID);
            else interAd = new InterstitialAd(interVAdID);
            AdRequest request = new AdRequest.Builder().Build();
            if (!interAd.IsLoaded())
                interAd.LoadAd(request);
            interAd.OnAdClosed += del_inter;
            for_ads = true;

        }
        else for_ads = false;
			// interAd is static and can outlive its scene, so it is destroyed on starts that
			// request no ad.
			if (interAd!=null && for_ads==false)
				interAd.Destroy ();
        ainu_win_text = GameObject.Find("ainu_win").GetComponent<Text>();
        // This text is later read back with int.Parse in set_ainu_total, so it must stay a plain
        // integer.
        ainu_win_text.text = PlayerPrefs.GetInt("ainu").ToString();
        ste_win_text = GameObject.Find("stels_winer").GetComponent<Text>();
        // Best stars for this scene, stored under the scene name; 0 when never saved.
        stelele = PlayerPrefs.GetInt(SceneManager.GetActiveScene().name);

        ste_win_text.text = PlayerPrefs.GetInt("stele").ToString();
        // An earlier pause or loss may have left timeScale at 0 and win false.
        Time.timeScale = 1;
        win = true;
        // Button i gets butt_win[ran + 5*i]; ran = 2 picks 2, 7 and 12. Three buttons need at
        // least 15 sprites; two need 10.
        byte ran = (byte)Random.Range(0,5);
        // A null third slot marks the two-button layout.
        if (sprite_but[2]!=null)
        {
           for(byte i=0;i<3;i++)
            {
                sprite_but[i].sprite=butt_win[ran];
                ran += 5;
            }
        }
        else
        {
            for (byte i = 0; i < 2; i++)
            {
                sprite_but[i].sprite = butt_win[ran];
                ran += 5;
            }
        }
        bloom = GameObject.Find("Camera_ui").GetComponent<BloomOptimized>();
        anim = gameObject.GetComponent<Animator>();

    }

    void set_ainu_total()
    {
        if (ainu_win_text)
            ainu_win_text.text = (int.Parse(ainu_win_text.text) + GameObject.FindWithTag("spheres").GetComponent<sphe>().ainu_score).ToString();
        // Only stars above the stored best are added to the total. With a best of 1 and 3 stars
        // now, 2 are added.
        if (winer.numbers_stels> stelele)
        {
            steles = winer.numbers_stels - stelele;

            // The text still shows the old total, and ste_fin then counts it up.
            ste_win_text.text = PlayerPrefs.GetInt("stele").ToString();

            PlayerPrefs.SetInt("stele", PlayerPrefs.GetInt("stele") + (steles));
            StartCoroutine(ste_fin());
            print(PlayerPrefs.GetInt("stele"));
        }
    }
    internal IEnumerator ste_fin()
    {
        
                yield return new WaitForSeconds(1.5f);

        for (int i = 0; i < steles; i++)
                {
            // The counter rises by one every 0.2 s and never shows more than 90.
            ste_win_text.text = Mathf.Clamp((int.Parse(ste_win_text.text) + 1),0, 90).ToString();
            yield return new WaitForSeconds(0.2f);
                }
               
    }
    internal void Finish()
    {
        StartCoroutine(finish_coor());
    }

    internal IEnumerator finish_coor()
    {
        anim.Play("win", 1);

        sr_front.color = col_front[Random.Range(0, col_front.Length)];

        bloom.enabled = true;

        yield return null;
    }

    /// <summary>
    /// The delay is 1 s, then stars light 0.65 s apart. number_stels must not exceed stele.Length.
    /// Music restarts 15 s after the coin text.
    /// </summary>
    public IEnumerator sets(byte number_stels)
    {
        yield return new WaitForSeconds(1);
        byte i = 0;
        if (GameObject.FindWithTag("spheres").GetComponent<sphe>().count_stel != 0)
        { 
            StartCoroutine(GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().stele_sfx(number_stels));

            while (i < number_stels)
            {

                stele[i].sprite = stea_yellow;
                stele[i].transform.GetChild(0).GetComponent<ParticleSystem>().Emit(1);
                yield return new WaitForSeconds(0.65f);
               
                i++;
            }

        }
        GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().ainu_final_sfx();
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<Animator>().Play("text_coin_final",3);

        yield return new WaitForSeconds(15f);

        StartCoroutine(GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().start_muz());
        yield return null;
    }

   internal static void loser()
    {
        win = false;
        // Unscaled update mode keeps the lose animation running after timeScale is set to 0.
        anim.updateMode = AnimatorUpdateMode.UnscaledTime;
        Time.timeScale = 0;
        bloom.enabled = true;
        anim.SetBool("los", true);
        anim.Play("loser_");
        anim.Play("red",2);
        sun_loser();
    }

    static void sun_loser()
    {
        GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().loser_sound();
       GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().loser_sfx();
    }

    internal void Resume()
    {
       
        // This re-adds the touch_move component that Pause removed, so swiping works again.
        anim.Play("second_pause");
        Time.timeScale = 1;

        bloom.enabled = false;

        GameObject swip = GameObject.Find("swip");

        if (swip!=null)
        swip.AddComponent<touch_move>();


    }

    internal void Pause()
    {
        // The camera animator must run on unscaled time to play while timeScale is 0.
        GameObject.Find("Cameras").GetComponent<Animator>().updateMode =AnimatorUpdateMode.UnscaledTime;
        GameObject.Find("Cameras").GetComponent<Animator>().Play("prim_pause");
        GameObject.Find("Camera_ui").GetComponent<BloomOptimized>().enabled = true;
        Time.timeScale = 0;
        GameObject swip = GameObject.FindGameObjectWithTag("swip");
        if (swip!=null)
        Destroy(swip.GetComponent<touch_move>());
    }


    internal void replay()
    {
        if (GameObject.Find("ainu_stels") && GameObject.Find("ainu_stels").activeSelf)
        {GameObject.Find("ainu_stels").SetActive(false);  }
        GameObject.Find("transf").GetComponent<Animator>().enabled = true;
        if (winer.b != null)
        winer.b.Destroy();
    }
    internal void home()
    {
        GameObject.Find("ainu_stels").SetActive(false);
        GameObject.Find("transf").GetComponent<Animator>().enabled = true;
        GameObject.Find("transf").GetComponent<Animator>().Play("trans_home");
        if (winer.b != null)
            winer.b.Destroy();

    }
    internal void next_leve()
    {
        GameObject.Find("transf").GetComponent<Animator>().enabled = true;
        GameObject.Find("transf").GetComponent<Animator>().Play("next_level");   
        if (winer.b != null)
            winer.b.Destroy();

    }
    void show_ad()
    {
        // The ad shows only if this scene's Start requested it and loading has finished. Otherwise
        // it is skipped with no retry.
        if (interAd!=null && interAd.IsLoaded() && for_ads ==true)
        {
            interAd.Show();
        }
    }
    internal void del_inter(object sender, System.EventArgs e) { interAd.Destroy();
    }

    void time_slow()
    {
        // The pause button is hidden and its collider disabled so it cannot be pressed. The timer
        // is moved far off screen.
        GameObject.Find("pause").GetComponent<Transform>().localScale = new Vector3(0, 0, 0);
        GameObject.Find("pause").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("ainu_stels").GetComponent<RectTransform>().localScale = new Vector3(0, 1, 1);
        GameObject.Find("timer").GetComponent<RectTransform>().localPosition = new Vector3(0, 7000, 0);
        // 0.05 runs the game at one twentieth speed until time_normal.
        Time.timeScale = 0.05f;
    }

    void time_normal()
    {
        Time.timeScale = 1f;
    }

    void event_sfx_triumf()
    {
        GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().StopAllCoroutines();
        GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().triumf_sfx();
    }
    internal void final_sound()
    {
       GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().level_final_mus();
    }
    IEnumerator anime_loser()
    {
        // Random.Range with ints excludes the upper bound: 0..4 here gives a 3 in 5 chance. The
        // sprite pick needs at least 9 entries.
        if (Random.Range(0, 5) <= 2)
        {
            GameObject g;
            g = GameObject.Find("anime_effect_loser");

            GameObject.Find("mask").SetActive(false);
            GameObject.Find("mask_1").SetActive(false);
            g.GetComponent<SpriteRenderer>().sprite = GameObject.Find("ainu_men").GetComponent<ainu_me>().sprite_anime_loser[Random.Range(0, 9)];
            yield return new WaitForEndOfFrame();
            if (Random.Range(0, 2) == 0)
            {
                g.GetComponent<Animator>().enabled = true;
            
                g.GetComponent<Animator>().Play("anime_level_effect");

                
                g.GetComponent<SpriteRenderer>().sprite = GameObject.Find("ainu_men").GetComponent<ainu_me>().sprite_anime_loser[Random.Range(0, 9)];
                

            }
            else
            {
                g.GetComponent<Animator>().enabled = true;
                g.GetComponent<Animator>().Play("anime_level_effect_2");
                g.GetComponent<SpriteRenderer>().sprite = GameObject.Find("ainu_men").GetComponent<ainu_me>().sprite_anime_loser[Random.Range(0, 9)];
            }
          
        }
    }

    IEnumerator anime_win()
    {
        if (Random.Range(0, 5) <= 2)
        {
            GameObject g = GameObject.Find("anime_effect");
            g.GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForEndOfFrame();
            g.GetComponent<Animator>().enabled = true;
            // ran is 0..3, so default is never reached.
            int ran = Random.Range(0, 4);
            switch (ran)
            {
                case 0: g.GetComponent<Animator>().Play("anime_level_effect_win");
                    break;
                case 1:
                    g.GetComponent<Animator>().Play("anime_level_effect_win_2");
                    break;
                case 2:
                    g.GetComponent<Animator>().Play("anime_level_effect_win_3");
                    break;
                case 3:
                    GameObject.Find("mask").SetActive(false);
                    GameObject.Find("mask_1").SetActive(false);
                    g.GetComponent<Animator>().Play("anime_level_effect_win_4");
                    break;
                default: break;
            }
        }
    }

}
