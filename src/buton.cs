/*
 * Handles one pause-menu button, choosing its action by the object's name when a click is released
 * over it. Press and release play the button's own animations. "continue" hides the menu and
 * resumes time, while "replay" and "home" resume time, enable bloom, play a butterfly outro, wait
 * 1.5 seconds, then load scene 1 or scene 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class buton : MonoBehaviour
{
    void Start()
    {
      
    }
    void OnMouseDown()
    {
        GetComponent<Animator>().Play("pres");
    }
    void OnMouseUpAsButton()
    {

        // Any name other than the three cases does nothing beyond the log line.
        switch (gameObject.name)
        {
            case "continue":
                GameObject.Find("menu_pause").GetComponent<Animator>().Play("buttons_down");
                GameObject.Find("fon_pause").GetComponent<Animator>().Play("ui_down");
                GameObject.Find("pause").GetComponent<Animator>().Play("pause_down");
                Time.timeScale = 1;
                break;
            case "replay":
                // Time must run first, because WaitForSeconds in the coroutine counts scaled time
                // and would not finish while timeScale is 0.
                Time.timeScale = 1;
                StartCoroutine(buter_end());
                GameObject.Find("menu_pause").GetComponent<Animator>().Play("buttons_down");
                break;
            case "home":
                Time.timeScale = 1;
                StartCoroutine(homm());
                break;
        }
        print(" pe button ");
    }
    void OnMouseUp()
    {
        
        GetComponent<Animator>().Play("pres_ex");
    }
    IEnumerator buter_end()
    {
        // Keeps this particle object from being destroyed when the next scene loads.
        DontDestroyOnLoad(GameObject.Find("Particle_blue"));
        GameObject.Find("Camera_UI").GetComponent<Camera>().GetComponent<BloomOptimized>().enabled = true;
        GameObject.Find("buterfly").GetComponent<Animator>().Play("buterf_end");
        yield return new WaitForSeconds(1.5f);

        SceneManager.LoadSceneAsync(1);
    }
    IEnumerator homm()
    {
        GameObject.Find("Camera_UI").GetComponent<Camera>().GetComponent<BloomOptimized>().enabled = true;
        GameObject.Find("buterfly").GetComponent<Animator>().Play("buterf_end");
        yield return new WaitForSeconds(1.5f);

        SceneManager.LoadSceneAsync(0);
    }
}
