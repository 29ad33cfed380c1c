/*
 * Drives an obstacle's reactions. The first collision enables the Animator of the object tagged
 * "obstacol", which is renamed "obstrt" at start. When a collider leaves this trigger on an object
 * named "plat_obst_fata", two times in three it starts a random camera animation with a short slow
 * motion. On any other object it destroys the "obstacol" object after five seconds instead. The
 * camera coroutine ends by setting "nm" on that obstacle's Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class obst : MonoBehaviour
{
    
    GameObject obstr;
    /// <summary>
    /// Makes the collision effect happen only on the first OnCollisionEnter.
    /// </summary>
    bool for_adscore = true;
    string[] name_anim = new string[4];
    void Start()
    {
        obstr =GameObject.FindWithTag("obstacol");
        obstr.name = "obstrt";

        name_anim[0] = "for_obst";
        name_anim[1] = "for_obst_2";
        name_anim[2] = "for_obst_3";
        name_anim[3] = "for_obst_4";
       
    }
    void OnCollisionEnter()
    {
        if (for_adscore)
        {
            obstr.GetComponent<Animator>().enabled = true;
            for_adscore = false;
        }
    }
    void OnTriggerExit()
    {
        // ran is 0, 1 or 2; the effects below run unless it is 2.
        int ran = Random.Range(0, 3);

        if (gameObject.name == "plat_obst_fata")
        {
            if (ran != 2)
            {
              StartCoroutine(anim_camer());
              StartCoroutine(slow_motion());
            }

        }
        else
      
            Destroy(GameObject.FindWithTag("obstacol"), 5f);
        
    }
    IEnumerator slow_motion()
    {
       yield return new WaitForSeconds(0.2f);
        // WaitForSeconds uses scaled time, so at 0.3 the next 0.5 s wait lasts about 1.67 real
        // seconds (0.5 / 0.3).
        Time.timeScale = 0.3f;
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 1f;
     
    }
    IEnumerator anim_camer()
    { 
        Animator anim = GameObject.Find("Cameras").GetComponent<Animator>();
        anim.enabled = true;
        anim.Play(name_anim[Random.Range(0, 4)]);
        StartCoroutine(GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().obstacol_sfx());
        // Waiting one frame lets the Animator enter the newly played state, so the next line reads
        // that clip's length rather than the previous state's.
        yield return null;
        yield return new WaitForSeconds( anim.GetCurrentAnimatorStateInfo(0).length);
        obstr.GetComponent<Animator>().SetBool("nm", true);
    }
}
