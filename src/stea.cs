/*
 * Adds a random amount to the epello counter when anything enters this trigger, then plays "del"
 * and destroys the object after that state's length. The int Random.Range excludes max, so a
 * normal star gives 1 to 1499 and one named "stea_blue" gives 3000 to 5999. for_add stops a second
 * entry from paying again.
 */
using System;
using UnityEngine;

public class stea : MonoBehaviour
{
    int min = 1;
    int max = 1500;
    bool for_add = true;
    void OnTriggerEnter()
    {
        switch (name)
        {
            case "stea_blue":
                min = 3000;
                max = 6000;
                break;
        }
        if (for_add)
        {
            GameObject.Find("epello").GetComponent<epello>().AddEpello(UnityEngine.Random.Range(min, max));
            GetComponent<Animator>().Play("del");

            Destroy(gameObject, GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length);

            for_add = false;
        }


    }
}
