/*
 * Plays one of several menu animations on this object's Animator when it starts. The choice
 * depends on the stored "rate" preference and on random rolls. If "rate" is missing or 0,
 * menu_anime_4 always plays at once. Otherwise a coroutine usually waits a moment, then picks
 * among five clips, and for two of them it first moves the object to a start point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class anime_menu : MonoBehaviour {

	void Start () {
        if(PlayerPrefs.GetInt("rate")==0 || !PlayerPrefs.HasKey("rate"))
        {
           
                GetComponent<Animator>().applyRootMotion = false;
                GetComponent<Animator>().Play("menu_anime_4");
        }
        else
        {
            // The integer Random.Range(0, 4) returns 0 to 3, so this holds for 0, 1 and 2. About
            // three times in four the coroutine runs; otherwise nothing plays.
            if (Random.Range(0, 4) <= 2)
            {
                StartCoroutine(str());
            }
        }

    }
    IEnumerator str()
    {
        // The integer Random.Range(1, 3) yields 1 or 2, so the delay is one or two whole seconds.
        yield return new WaitForSeconds(Random.Range(1,3));
        print("anime");
        switch (Random.Range(0, 5))
        {
            case 0:
                GetComponent<Animator>().applyRootMotion = false;
                GetComponent<Animator>().Play("menu_anime_2");
                break;
            case 1:
                // Cases 1 and 2 put the object at a fixed x, 9.15 on the right or -8 on the left,
                // with a random height from -2.03 to 2.83. Root motion is left unchanged for
                // these.
                transform.position = new Vector3(9.15f, Random.Range(-2.03f, 2.83f), 0f);
                GetComponent<Animator>().Play("menu_anime");
                break;
            case 2:
                transform.position = new Vector3(-8f, Random.Range(-2.03f, 2.83f), 0);
                GetComponent<Animator>().Play("menu_anime_3");
                break;
            case 3:
                GetComponent<Animator>().applyRootMotion = false;
                GetComponent<Animator>().Play("menu_anime_4");
                break;
            case 4:
                GetComponent<Animator>().applyRootMotion = false;
                GetComponent<Animator>().Play("menu_anime_5");
                break;

        }
    }
}
