/*
 * A platform half that slides in local x between 1.7 and 7.5, at the trigert speed divided by 1.7.
 * A ball entry adds score, parents and centres the ball, refills the line bar, and, if the object
 * is tagged "plati_doi", spawns ad100 once. When the ball leaves, it is released and the platform
 * is destroyed four seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class plati_doi : MonoBehaviour
{
    [SerializeField]
    private GameObject ad100;
    private Transform lin;
    internal trigert tr;
    internal Vector3 target;
    internal float sed;
    private Vector3 pos_st = new Vector3(1.05f, .9f, 1);
    private bool for_100 = true;
    internal void Start()
    {
        tr = GameObject.Find("right").GetComponent<trigert>();
        // Local target: y and z are pulled to 0 along with x.
        target = new Vector3(1.7f, 0, 0);
        sed = tr.speed;
        lin = GameObject.Find("Line").GetComponent<Transform>();
    }
    internal void Update()
    {
        transform.localPosition = MovePosition(transform, target, sed);
    }
    internal virtual Vector3 MovePosition(Transform tr, Vector3 nw, float sp)
    {
        // The 1.7 divisor slows the platform. A trigert speed of 3.4 gives 2 units/s, so the
        // 5.8-unit run takes 2.9 s.
        Vector3 p = Vector3.MoveTowards(tr.localPosition, nw, Time.deltaTime * sp / 1.7f);
        // Equality holds because MoveTowards lands exactly on target.x. The turn happens the frame
        // after arrival, since the position checked is the one from before this frame's move.
        if (tr.localPosition.x == 1.7f)
        {
            target.x = 7.5f;
        }
        if (tr.localPosition.x == 7.5f)
        {
            target.x = 1.7f;
        }

        return p;
    }
    private void OnTriggerEnter(Collider coll)
    {
        // for_100 gates the whole block. If the object is not tagged plati_doi, for_100 never
        // clears, and each ball entry scores and spawns nothing.
        if (coll.tag == "spheres" && for_100)
        {
            GameObject.Find("Score").GetComponent<score_man>().AddScore();
            coll.transform.SetParent(transform);
            // Centres the ball in local x and y and keeps its local z.
            coll.transform.localPosition = new Vector3(0, 0, coll.transform.localPosition.z);
            lin.localScale = pos_st;

            if (this.gameObject.tag == "plati_doi" && for_100)
            {
                Instantiate(ad100, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z - 0.5f), Quaternion.identity);
                for_100 = false;
            }
        }
    }
    private void OnTriggerExit(Collider coll)
    {
        if (coll.tag == "spheres")
        {
            coll.transform.SetParent(null);
            // Started by name; each exit starts another 4 s timer, and the first one to finish
            // destroys the platform.
            StartCoroutine("destroy_platform");
        }
    }
    IEnumerator destroy_platform()
    {
        yield return new WaitForSeconds(4);
        Destroy(this.gameObject);
    }
}
