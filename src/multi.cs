/*
 * Sets a random colour on a shared material. The first child starts animating on any trigger entry
 * and is destroyed half a second later. The object named "multi2 (2)" schedules its whole root for
 * removal 10 s after any exit.
 */
using System;
using UnityEngine;

public class multi : MonoBehaviour
{
    private Transform li;

    [SerializeField]
    private Color[] cols;
    private Transform tr;
    [SerializeField]
    private Material material; 
    private bool ad_score_v = true;
    private Vector3 pos_s = new Vector3(1.05f, .9f, 1);
    void Start()
    {
       tr = this.transform.GetChild(0);
        material.SetColor("_ec", cols[UnityEngine.Random.Range(0, cols.Length)]);
    }
    private void OnTriggerEnter(Collider coll)
    {
            // Once the child is destroyed, Unity's overloaded equality makes tr compare equal to
            // null, so later entries do nothing.
            if (tr == null) return;
            tr.GetComponent<Animator>().enabled = true;
            Destroy(tr.gameObject, .5f);
    }

    private void OnTriggerExit(Collider coll)
    {
        if (this.gameObject.name == "multi2 (2)")
        {
            Destroy(this.transform.root.gameObject, 10f);
        }
    }
}
