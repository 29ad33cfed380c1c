/*
 * A short-lived platform that carries the ball while it is on top. Four seconds after spawning it
 * releases the ball if it is still riding, then destroys its whole root object. The fo flag,
 * shared between the trigger handlers and the countdown, tracks whether the ball is on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class multes : MonoBehaviour
{
    [SerializeField]
    private Material m;
    private Transform li;
    private GameObject trr; private Transform my_tr;
    private float rot_y;

    [SerializeField]
    private Color[] cols;
    private bool ad_score_v = true;
    private Vector3 pos_s = new Vector3(1.05f, .9f, 1);


    private bool fo = true;
    void Start()
    {

        li = GameObject.Find("Line").GetComponent<Transform>();

        StartCoroutine(dispair());
        my_tr = transform;
        m.SetColor("_Color",cols[UnityEngine.Random.Range(0, cols.Length)]);
    }
   

    private void OnTriggerEnter(Collider coll)
    {
        // Remembers the last collider to enter, of any tag; dispair unparents it.
        trr = coll.gameObject;
        if(ad_score_v)
        {
            GameObject.Find("Score").GetComponent<score_man>().AddScore();
            ad_score_v = false;
        }
        
        // Parents the ball, zeroes its local y, and resets the line bar to full.
        if (coll.tag == "spheres") { fo = false;
            coll.transform.SetParent(transform);
            coll.transform.localPosition = new Vector3(coll.transform.localPosition.x, 0, coll.transform.localPosition.z);
            li.localScale = pos_s;
            
        }


    }
    private void OnTriggerExit(Collider coll)
    {

        if (coll.tag == "spheres") { coll.transform.SetParent(null); }
        // fo becomes true when any collider exits, not only the ball.
        fo = true;
        
    }
    IEnumerator dispair()
    {
        yield return new WaitForSeconds(4);
        // Unparenting first keeps the ball from being destroyed along with the root.
        if (!fo)
        {
            trr.transform.SetParent(null);
        }
        // Targets the topmost ancestor, so the whole prefab is removed, not only this child.
        Destroy(transform.root.gameObject, .334f);

    }
}
