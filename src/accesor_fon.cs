/*
 * Plays a destroy animation when the object is clicked and removes the object once that
 * animation's length has elapsed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class accesor_fon : MonoBehaviour
{
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    IEnumerator anim_destroy()
    {
        anim.Play("destroy");
        // One frame passes first so the state length read next is the destroy state's.
        yield return null;
        yield return new WaitForSeconds(anim.GetCurrentAnimatorStateInfo(0).length);
        Destroy(gameObject);
    }
    private void OnMouseDown()
    {
        StartCoroutine("anim_destroy");
        print("najal");
    }

}
