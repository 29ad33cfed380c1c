/*
 * Turns clicks on in-level buttons into calls on the ui component of the "Cameras" object and on
 * the audio_lev of the spawned "audio_game(Clone)" object. The clicked object's own name selects
 * the action, so each button must carry exactly one of the case names, and any other name does
 * nothing. The ui lookup happens once in Start, while the audio object is looked up by name again
 * on every click.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class buttons_game : MonoBehaviour
{
    ui metod;
    static Dictionary<string, int> dk;

    bool settings_closed = true;
    void Start()
    {
        metod = GameObject.Find("Cameras").GetComponent<ui>();
    }

    private void OnMouseDown()
    {
        switch (name)
        {
            case "next_level":
                metod.next_leve();
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().button_ui_level();
                break;
            case "replay":
                metod.replay();
                // Time.timeScale goes back to 1 after the reload is requested, in both replay
                // cases.
                Time.timeScale = 1;
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().button_ui_level();
                break;
            case "pause":
                metod.Pause();
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().button_ui_level();
                // The button's name, "pause" here and "resume" below, is the exact string
                // pause_resume_muz checks.
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().pause_resume_muz(name);
                break;
            case "resume":
                metod.Resume();
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().pause_resume_muz(name);
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().button_ui_level();
                break;
            case "home":
                metod.home();
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().button_ui_level();
                break;
            case "home_los":
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().button_ui_level();
                metod.home();
                break;
            case "replay_los":
                GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().button_ui_level();
                metod.replay();
                Time.timeScale = 1;
                break;
        }

    }






}
