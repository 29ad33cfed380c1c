/*
 * Turns a horizontal swipe of the first touch into a sideways jump through scene_1, and holds
 * one-time tutorial steps that freeze the game with Time.timeScale 0 until their matching end
 * method restores it. The swipe and touch tutorials each show at most twice, counted in a
 * PlayerPrefs key, and the end methods deactivate this object.
 */
using UnityEngine;

public class touch_move : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Only the sign of the frame's horizontal movement matters; a purely vertical move
                // starts neither jump.
                if (Input.GetTouch(0).deltaPosition.x > 0)
                {
                    StartCoroutine(scene_1.Jump_right());
                }

                if (Input.GetTouch(0).deltaPosition.x < 0)
                {
                    StartCoroutine(scene_1.Jump_left());
                }
            }
        }
    }

    void final_level()
    {
        // Clearing the flag first stops any further sphere jumps before the finish screen runs.
        scene_1.jump = false;
        GameObject.Find("Cameras").GetComponent<ui>().Finish();
    }
    #region SWIPE AND TOUCH
    void swipe_start()
    {
        // First call: key missing, stored as 0 and shown; second call: 0 is below 1, raised to 1
        // and shown; later calls find 1 and show nothing.
        if (!PlayerPrefs.HasKey("1_swipe"))
        {
            print("111111111");
            PlayerPrefs.SetInt("1_swipe", 0);
            GameObject.Find("swip").GetComponent<Animator>().enabled = true;
            GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().instr_sfx("swipe");
            Time.timeScale = 0;
        }

        else if (PlayerPrefs.HasKey("1_swipe") && PlayerPrefs.GetInt("1_swipe") < 1)
        {
            print("2222222");
            PlayerPrefs.SetInt("1_swipe", PlayerPrefs.GetInt("1_swipe") + 1);
            GameObject.Find("swip").GetComponent<Animator>().enabled = true;
            GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().instr_sfx("swipe");
            Time.timeScale = 0;
        }
    }
    void swipe_end()
    {
        Time.timeScale = 1;
        this.gameObject.SetActive(false);
    }


    void touch_start()
    {
        if (!PlayerPrefs.HasKey("touch"))
        {
            PlayerPrefs.SetInt("touch", 0);
            Time.timeScale = 0;
            // The trig collider stays off while the game is frozen and is re-enabled by touch_end.
            GameObject.Find("trig").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().instr_sfx("touch");
        }

        else if (PlayerPrefs.HasKey("touch") && PlayerPrefs.GetInt("touch") < 1)
        {
            PlayerPrefs.SetInt("touch", PlayerPrefs.GetInt("touch") + 1);
            Time.timeScale = 0;
            GameObject.Find("trig").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().instr_sfx("touch");
        }

        else
        {
            // Once both showings are used, the object is switched off straight away without
            // pausing.
            this.gameObject.SetActive(false);
        }

    }
    void touch_end()
    {
        Time.timeScale = 1;
        this.gameObject.SetActive(false);
        GameObject.Find("trig").GetComponent<BoxCollider>().enabled = true;
    }
    #endregion
    void touch_start_26()
    {
        if (!PlayerPrefs.HasKey("touch_26"))
        {
            // Same two-showing count as touch_start under its own key, without the instruction
            // sound.
            PlayerPrefs.SetInt("touch_26", 0);
            Time.timeScale = 0;
            GameObject.Find("trig").GetComponent<BoxCollider>().enabled = false;
        }

        else if (PlayerPrefs.HasKey("touch_26") && PlayerPrefs.GetInt("touch_26") < 1)
        {
            PlayerPrefs.SetInt("touch_26", PlayerPrefs.GetInt("touch_26") + 1);
            Time.timeScale = 0;
            GameObject.Find("trig").GetComponent<BoxCollider>().enabled = false;
        }

        else
        {
            this.gameObject.SetActive(false);
        }

    }
    void touch_end_26()
    {
        Time.timeScale = 1;
        this.gameObject.SetActive(false);
        GameObject.Find("trig").GetComponent<BoxCollider>().enabled = true;
    }
}
