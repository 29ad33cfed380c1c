/*
 * A platform variant that keeps plat_man's Awake setup and sliding movement but spins and takes a
 * random colour of its own. A ball that lands on it rides along as a child until it leaves, and
 * the platform is then destroyed five seconds later.
 */
using System;
using UnityEngine;
public class cil : plat_man
{
    [SerializeField]
    private Color[] col_cil;
    [SerializeField]
    private GameObject addd;
    private bool ad = true;
    internal override void Start()
    {
        // Replaces the base Start, so this platform gets no theme colour, no star spawn and no mat
        // assignment.
        GetComponent<Renderer>().material.SetColor("_ec", col_cil[UnityEngine.Random.Range(0, col_cil.Length)]);
    }
    internal override void Update()
    {
        transform.position = MovePosition(pos, target, sed);
        transform.Rotate(-Vector3.up * Time.deltaTime * 350, Space.World);
    }
    private void OnTriggerEnter(Collider coll)
    {
        // Score is added once, on the first entry of any collider, whatever its tag.
        if (ad)
        {
            GameObject.Find("Score").GetComponent<score_man>().AddScore();
            ad = false;
        }
        if (coll.tag == "spheres")
        {
            coll.transform.SetParent(transform);
            // Centres the ball in local x and y and pushes it 0.1 forward in local z.
            coll.transform.localPosition = new Vector3(0, 0, coll.transform.localPosition.z+0.1f);
            lin.localScale = pos_st;

            if (this.gameObject.tag == "cilin" && for_100)
            {
                Instantiate(addd, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z - 0.5f), Quaternion.identity);
                for_100 = false;
            }
        }
    }
    private void OnTriggerExit(Collider coll)
    {
        if (coll.tag == "spheres")
        {
            coll.transform.SetParent(null);
            // Started by name, so it runs plat_man's destroy_platform, which waits 5 s and then
            // destroys the object. Each exit starts another timer.
            base.StartCoroutine("destroy_platform");
        }
    }
}
