/*
 * Same obstacle behaviour as obst, but the obstacle is found through the hierarchy. With a parent
 * named "2_obs" it uses the parent's first child's first child; with "3_obs" the parent's first
 * child; with any other name the parent itself. The first collision enables its Animator. Leaving
 * the trigger on "plat_obst_fata" runs slow motion and a random camera clip two times in three,
 * then sets "nm" after the clip's length. The camera Animator is not enabled here, and nothing is
 * destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class obst_level_29 : MonoBehaviour
{
    GameObject obst;
    bool for_adscore = true;
    string[] name_anim = new string[4];
    void Start()
    {
        obst =transform.parent.gameObject;
        switch (obst.name)
        {
            case "2_obs":
                obst = obst.transform.GetChild(0).GetChild(0).gameObject;
                break;
            case "3_obs":
                obst = obst.transform.GetChild(0).gameObject;
                break;
        }
        name_anim[0] = "for_obst";
        name_anim[1] = "for_obst_2";
        name_anim[2] = "for_obst_3";
        // One pick in four therefore plays the camera's "New State" entry.
        name_anim[3] = "New State";
    }

    void OnCollisionEnter()
    {
        if (for_adscore)
        {
           obst.GetComponent<Animator>().enabled = true;
            for_adscore = false;
        }
        
    }
    void OnTriggerExit()
    {
        int ran = Random.Range(0, 3);

        if (gameObject.name == "plat_obst_fata")
        {
            if (ran != 2)
            {
                StartCoroutine(slow_motion());
                // Started by name, so it can also be stopped with StopCoroutine("anim_camer").
                StartCoroutine("anim_camer");
            }
        }
    }
    IEnumerator slow_motion()
    {
        yield return new WaitForSeconds(0.2f);
        // As in obst, the 0.5 s scaled wait at 0.3 lasts about 1.67 real seconds.
        Time.timeScale = 0.3f;
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 1f;
       
    }
    IEnumerator anim_camer()
    {
        
        Animator anim = GameObject.Find("Cameras").GetComponent<Animator>();
        anim.Play(name_anim[Random.Range(0,4)]);
        yield return null;
        yield return new WaitForSeconds(anim.GetCurrentAnimatorStateInfo(0).length);
        obst.GetComponent<Animator>().SetBool("nm", true);
        print("flflflflflflflflflf");
    }
}
