/*
 * Handles this object's trigger contacts, chosen by the other collider's tag. Landing tags parent
 * it to the platform, set its local height and call AnimEnt; the matching exits unparent it and
 * call AnimExt. Pickups raise the star count, the score or the shared timer. The finish tags run
 * End, which hands over to ui.Finish. Other classes read shared state from here: winer reads
 * count_stel and ainu_score, timer.time is changed here, and scene_1.jump is set by AnimEnt and
 * AnimExt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class sphe : MonoBehaviour {
    ParticleSystem part, p4;
    Animator anim;
    Text text_stels;
    string stel = "/5";
    internal byte count_stel;
    Text ainu_text;
    internal int ainu_score;
    timer tim;
    byte coin_multiple;
    GameObject[] lev_9 = new GameObject[4];
    audio_lev aud_l;
    AudioSource aud_sourse;
    void Start() {
        // Unity ignores targetFrameRate while vSync is on, so vSync is turned off first to cap at
        // 60 fps.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
        aud_sourse = GetComponent<AudioSource>();
        ainu_text = GameObject.Find("ainu_text").GetComponent<Text>();
        text_stels = GameObject.Find("stels").GetComponent<Text>();
        anim = GetComponent<Animator>();
        part = GetComponentInChildren<ParticleSystem>();
        p4 = GameObject.Find("ps_4").GetComponent<ParticleSystem>();
        tim = GameObject.Find("timer").GetComponent<timer>();
        // Coin multiplier is the stored "index_sphere" plus one: index 0 gives ×1, index 2 gives
        // ×3.
        coin_multiple = (byte)(PlayerPrefs.GetInt("index_sphere")+1);
        aud_l = GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>(); 
    }
    void OnTriggerEnter(Collider coll)
    {
        switch (coll.tag)
        {
            case "platform":
                // Parenting makes this object ride along with the platform; local y 0 sets it at
                // the platform's origin height.
                transform.SetParent(coll.transform);
                transform.localPosition = new Vector3(transform.localPosition.x, 0f, transform.localPosition.z);
                AnimEnt();
                break;
            case "level_9":
                transform.SetParent(coll.transform);
                transform.localPosition = new Vector3(transform.localPosition.x,0f , transform.localPosition.z);
                AnimEnt();
                for (int g = 0; g < 4; g++)
                {
                    // Keeps children 1 to 4 of the trigger's root for the fade in OnTriggerExit,
                    // so that root needs at least five children.
                    lev_9[g] = coll.transform.root.GetChild(g + 1).gameObject;
                }
                break;
            case "plat_obstacol":
                transform.SetParent(coll.transform);
                transform.localPosition = new Vector3(transform.localPosition.x, 0f, transform.localPosition.z);
                AnimEnt();
                break;
            case "stea":
                count_stel = (byte)(count_stel + 1);
                // For example, a third star shows "3/5".
                text_stels.text = count_stel.ToString() + stel;
                coll.GetComponent<Animator>().Play("del");
                // Disabling the collider blocks a second pickup during the two seconds before the
                // star is destroyed.
                coll.enabled = false;
                Destroy(coll.gameObject, 2f);
                aud_l.sound_coin_ste("ste");
                break;
            case "coin":
                // Adds 800 to 1499 points times the multiplier; a roll of 1000 at ×2 adds 2000.
                ainu_score += Random.Range(800, 1500) * coin_multiple;
                ainu_text.text = ainu_score.ToString();
                Destroy(coll.gameObject);
                aud_l.sound_coin_ste("coin");
                break;

            case "finish-trig":
                GameObject fn = GameObject.FindGameObjectWithTag("Finish");
                fn.GetComponent<Transform>().GetChild(0).gameObject.SetActive(true);
                fn.GetComponent<Animator>().enabled = true;
                break;
            case "finish_plt":
               GameObject.Find("death_collider").SetActive(false);
                // End parents to the finish platform, stops the timer and calls ui.Finish.
                StartCoroutine(End(coll));
                break;

            case "second_obstacol":
                ui.loser();
                break;
            case "level_7":
                // lev_7 deactivates the trigger's parent after a quarter second.
                StartCoroutine(lev_7(coll));
                break;
            case "level_10":
                transform.SetParent(coll.transform);
                transform.localPosition = new Vector3(transform.localPosition.x, 0f, transform.localPosition.z);
                AnimEnt();
                // timer counts down from timer.time, so adding 2 gives two extra seconds. The
                // score bonus of 2400 to 5999 ignores the multiplier.
                timer.time += 2f;
                ainu_score += Random.Range(2400, 6000);
                ainu_text.text = ainu_score.ToString();
                break;
            case "level_11":
                transform.SetParent(coll.transform);
                AnimEnt();
                break;
            case "level_12":
                anim.SetBool("nx", false);
                anim.SetBool("ne", true);
                part.enableEmission = false;
                p4.Play();
                break;
            case "level_14":
                transform.SetParent(coll.transform);
                // Unlike the other landings, x is also centred on the platform.
                transform.localPosition = new Vector3(0f, 0f, transform.localPosition.z);
                AnimEnt();
                break;
            case "level_15":
                transform.SetParent(coll.transform);
                AnimEnt();
                break;
            case "time":
                coll.GetComponent<Animator>().Play("time_on",0);
                Destroy(coll.gameObject, 0.75f);
                // The object's name is the seconds value; a pickup named "4" adds 2 s but the
                // label shows "+4". A non-numeric name makes float.Parse throw.
                timer.time += float.Parse(coll.name) / 2;
                GameObject timer_plus = GameObject.Find("timer_plus");
                timer_plus.GetComponent<Text>().text = "+"+float.Parse(coll.name).ToString();
                timer_plus.GetComponent<Animator>().Play("time_plus");
                break;
            case "level_19":
                coll.transform.GetChild(0).gameObject.SetActive(false);
                // Plays on Animator layer 1.
                coll.GetComponent<Animator>().Play("obj_lev_19",1);
                break;
            case "level_22":
                transform.SetParent(coll.transform);
                transform.localPosition = new Vector3(transform.localPosition.x, -0.5f, transform.localPosition.z);
                AnimEnt();
                break;
        }
    }

    void OnTriggerExit(Collider coll)
    {
        switch (coll.tag)
        {
            case "platform":
                transform.SetParent(null);
                // Resets the rotation that parenting to a turning platform may have left.
                transform.rotation = Quaternion.Euler(0, 0, 0);
                AnimExt();
                break;
            case "level_9":
                transform.SetParent(null);

                transform.rotation = Quaternion.Euler(0, 0, 0);

                AnimExt();
                for (int k = 0; k < 4; k++)
                {
                    // Relies on the level_9 enter case having filled lev_9. Using .material gives
                    // each renderer its own material instance before setting "_alpha".
                    lev_9[k].GetComponent<MeshRenderer>().material.SetFloat("_alpha", 0.2f);
                }
                break;
            case "plat_obstacol":
                transform.SetParent(null);
                AnimExt();
                break;

            case "level_10":
                transform.SetParent(null);
                AnimExt();
                break;
            case "level_11":
                transform.SetParent(null);
                AnimExt();
                break;
            case "level_14":
                transform.SetParent(null);
                AnimExt();

                break;
            case "level_15":
                transform.SetParent(null);
                AnimExt();
                break;
            case "level_22":
                transform.SetParent(null);
                // Fades the two first children of the trigger's parent.
                StartCoroutine(fade_level_22(coll.transform.parent));
                AnimExt();
                break;
        }
    }
    internal void AnimEnt()
    {
        // Landing sound plays only when "sunete" is 1.
        if(PlayerPrefs.GetInt("sunete") == 1)
        {
            aud_sourse.volume = 0.09f;
            aud_sourse.clip = aud_l.spher_enter;
            aud_sourse.Play();
        }
        
        // scene_1.jump stays true while on a platform; AnimExt clears it.
        scene_1.jump = true;
        
        anim.SetBool("nx", false);
        anim.SetBool("ne", true);
        // Trail emission stops while landed and p4 plays a burst; AnimExt restores emission.
        part.enableEmission = false;
        p4.Play();
    }
    void AnimExt()
    {
        scene_1.jump = false;
        
        anim.SetBool("ne", false);
        anim.SetBool("nx", true);
        part.enableEmission = true;
    }
    IEnumerator End(Collider c)
    {
        transform.SetParent(c.transform);
        transform.localPosition = new Vector3(0f, 0f, transform.localPosition.z);
        // Disabling the timer freezes timer.t_f, which winer uses to compute elapsed time.
        tim.enabled = false;
        AnimEnt();
        // AnimEnt set jump to true; the finish keeps it false.
        scene_1.jump = false;
        yield return new WaitForEndOfFrame();
        GameObject.Find("Cameras").GetComponent<ui>().Finish();
    }
    IEnumerator lev_7(Collider c)
    {
        yield return new WaitForSeconds(0.25f);
        // A destroyed collider compares equal to null in Unity, so nothing happens if the trigger
        // is gone after the wait.
        if (c !=null)
        {
            c.transform.parent.gameObject.SetActive(false);
        }
    }
    IEnumerator fade_level_22(Transform t)
    {
        // Alpha drops by 0.05 every 0.1 s while it is at least 0.1, ending near 0.05 after about
        // 19 steps (about 1.9 s).
        float alpha = 1;
        while (alpha >= 0.1f)
        {
            alpha -= 0.05f;
            t.GetChild(0).GetComponent<MeshRenderer>().material.SetFloat("_alpha", alpha);
            t.GetChild(1).GetComponent<MeshRenderer>().material.SetFloat("_alpha", alpha);
            yield return new WaitForSeconds(0.1f);
        }
    }
}
