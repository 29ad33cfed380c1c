/*
 * When a sphere leaves this trigger, sets the bool "x" on the nearest Animator on this object or a
 * parent, waits the length of layer 1's current state, and destroys this object. That length is
 * read right after SetBool, so it belongs to whatever state layer 1 is in then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class special_obst : MonoBehaviour
{
    void OnTriggerExit(Collider col)
    {
        if (col.tag == "spheres")
        {
            StartCoroutine("disable");
        }
    }
    IEnumerator disable()
    {
        Animator anim = gameObject.transform.GetComponentInParent<Animator>();
        anim.SetBool("x", true);
        yield return new WaitForSeconds(anim.GetCurrentAnimatorStateInfo(1).length);
        Destroy(gameObject);
    }
}
