/*
 * Gives a "spheres"-tagged object one push of (0, 17, 6) through its Rigidbody 0.06 s after it
 * first enters, stays in or leaves this trigger. Nothing sets for_jump again after jump clears it,
 * so the push happens once per object life.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level_12 : MonoBehaviour
{
    bool for_jump;
    void Awake()
    {
        for_jump = true;
    }
    void Start()
    {
        for_jump = true;

    }
    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "spheres" && for_jump)
        {
            StartCoroutine(jump(c));
        }
    }
    void OnTriggerExit(Collider c)
    {
        if (c.gameObject.tag == "spheres" && for_jump)
        {
            StartCoroutine(jump(c));
        }
    }
    void OnTriggerStay(Collider c)
    {
        if (c.gameObject.tag == "spheres" && for_jump)
        {
            StartCoroutine(jump(c));
        }
    }
    IEnumerator jump(Collider c)
    {
        // Cleared before the wait so OnTriggerStay calls during those 0.06 s start no second push.
        for_jump = false;
        yield return new WaitForSeconds(0.06f);
        c.gameObject.GetComponent<Rigidbody>().AddForce(0, 17, 6);
    }
}
