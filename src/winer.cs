/*
 * Runs the level-complete panel. A banner ad is requested first. If ui.win is false, it clears
 * numbers_stels and destroys its parent. Otherwise it adds this run's score to the stored "ainu",
 * finds the elapsed time and a 1 to 3 star rating, and lets Update ease the labels toward them.
 * final saves the best rating for this scene and the furthest unlocked level, then hands the
 * rating to ui.sets.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class winer : MonoBehaviour
{
    static float time_total=0;
    Text text;
    [SerializeField]
    private Text arya,ainu;
    float t;
    float c;
    internal static byte numbers_stels;
    sphe sp;
    float st;
    int al_star;
    internal static BannerView b ;
    ui u;
  
    // Use this for initialization
    void Start()
    {
        game_baner();
        u =  GameObject.Find("Cameras").GetComponent<ui>();
       if (!ui.win)
        { 
            numbers_stels = 0;
            Destroy(transform.parent.gameObject);
            return;
        }
        sp = GameObject.FindGameObjectWithTag("spheres").GetComponent<sphe>();
        ainu.text = sp.ainu_score.ToString();
        print(PlayerPrefs.GetInt("ainu"));
        if (PlayerPrefs.HasKey("ainu"))
        {
            PlayerPrefs.SetInt("ainu",sp.ainu_score + PlayerPrefs.GetInt("ainu"));
        }
        else
            PlayerPrefs.SetInt("ainu",sp.ainu_score);
        text = gameObject.GetComponent<Text>();
        // Elapsed time is the allowance, including any added seconds, minus the remaining time
        // that End froze; for example, 25 - 7.3 = 17.7.
        time_total = timer.time - timer.t_f ;
        text.text = "Time - 0";

        // Fewer than 3 stars gives 1, 3 or 4 gives 2, and 5 or more gives 3.
        if (sp.count_stel < 3)
            numbers_stels = 1;
        else if(sp.count_stel < 5)
            numbers_stels = 2;
        else
            numbers_stels = 3;
        StartCoroutine(final());
    }

    // Update is called once per frame
    void Update()
    {
        if (!ui.win)
        {
            Destroy(transform.parent.gameObject);
            return;
        }
        // c grows by about four times the frame time, and Lerp clamps its factor at 1, so t
        // reaches time_total after roughly 0.25 s.
        c += Time.smoothDeltaTime*4f ;
        if (t <= time_total ) {
            t = Mathf.Lerp(t,time_total,c);
            text.text = "Time - " + t.ToString("f1");
        }
        if (st <= sp.count_stel)
        {

            // Using c / 9 makes the star count settle after about 2.25 s. Ceil rounds partial
            // values up, so 2.1 shows 3.
            st = Mathf.Lerp(st, sp.count_stel, c / 9f);
            arya.text = "Alya - " + Mathf.CeilToInt(st).ToString();
        }
        
    }
    IEnumerator final()
    {
        int count_stels=0;
        if (PlayerPrefs.HasKey(SceneManager.GetActiveScene().name))
        {
            count_stels = PlayerPrefs.GetInt(SceneManager.GetActiveScene().name);
            // Stores the new rating only when it is at least the saved one, keeping the best.
            if (count_stels <= numbers_stels)
                PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, numbers_stels);
        }
        else
            PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, numbers_stels);
        int count = 0;
        // The scene name must parse as an integer; scene "7" makes level 8 available.
        int count_local = (int.Parse(SceneManager.GetActiveScene().name)+1) ;
        if (PlayerPrefs.HasKey("count_open_level"))
        {
            count = PlayerPrefs.GetInt("count_open_level");
        }
        // count_open_level never goes down, and a new value is capped at 30.
        if (count > count_local)
        {
            PlayerPrefs.SetInt("count_open_level", count);
        }
        else
            PlayerPrefs.SetInt("count_open_level",Mathf.Clamp(count_local,0,30));
        PlayerPrefs.Save();
        // Waits until ui.sets has finished.
        yield return StartCoroutine(GameObject.Find("Cameras").GetComponent<ui>().sets(numbers_stels));

    }
    internal static void game_baner()
    {
        
        // Every call replaces the static b with a new bottom banner.
        b = new BannerView("YOUR_ADMOB_BANNER_AD_UNIT_ID",AdSize.Banner,AdPosition.Bottom);
    
        b.LoadAd(new AdRequest.Builder().Build());

    }
}
