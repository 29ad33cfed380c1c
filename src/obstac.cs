/*
 * Binds the obstacle tagged "obstacol" and starts its animation on the first collision. When a
 * collider leaves the "plat_obst_fata" trigger, it may briefly slow time and play a random camera
 * animation. Every other object instead schedules the tagged obstacle's removal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class obstac : MonoBehaviour {

    private GameObject obst;
    private bool for_adscore = true;
    private string[] name_anim = new string[4];
	void Start () {
        obst = GameObject.FindWithTag("obstacol");
        // The object is renamed, but its tag still finds it. FindWithTag returns one object, so
        // only one obstacle is bound.
        obst.name = "obstrt";
        name_anim[0] = "for_obst";
        name_anim[1] = "for_obst_2";
        name_anim[2] = "for_obst_3";
        name_anim[3] = "New State";
    }

    private void OnCollisionEnter()
    {
        if(for_adscore)
        {
            obst.GetComponent<Animator>().enabled = true;
            for_adscore = false;
        }
    }
    private void OnTriggerExit()
    {
        // Range(0, 3) gives 0–2, so slow motion and the camera move happen two times in three.
        int a = UnityEngine.Random.Range(0, 3);
        if (this.gameObject.name == "plat_obst_fata")
        {
            if( a != 2)
            {
                StartCoroutine(slow_motion());
                StartCoroutine(anim_camer());
            }
            
        }
        else
        {
            // The lookup runs at exit time, so it targets whichever object carries the tag then.
            Destroy(GameObject.FindWithTag("obstacol"), 5);
        }
    }
    IEnumerator slow_motion() 
    {
        yield return new WaitForSeconds(.2f);
        // WaitForSeconds counts scaled time, so the 0.5 s at timeScale 0.3 lasts about 1.67 s of
        // real time.
        Time.timeScale = .3f;
        yield return new WaitForSeconds(.5f);
        Time.timeScale = 1f;
        
    }
	IEnumerator anim_camer()
	{
		Animator anim = GameObject.Find("Cameras").GetComponent<Animator>();
		// Picks any of the four states, including "New State".
		anim.Play(name_anim[UnityEngine.Random.Range(0, 4)]);
		yield return new WaitForSeconds(anim.GetCurrentAnimatorStateInfo(0).length);
		obst.GetComponent<Animator>().SetBool("nm",true);
	}
}
