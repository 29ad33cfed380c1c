/*
 * A platform variant with a fixed cyan colour and its own trigger entry. While ad is true, a ball
 * entry adds score, parents and centres the ball, and refills the line bar.
 */
using UnityEngine;

public class platform2 : plat_man
{
    private bool ad = true;

    internal override void OnTriggerEnter(Collider coll)
    {
        
        // ad gates both blocks. On an object tagged platform2, it clears after the first entry of
        // any collider.
        if (coll.tag == "spheres" && ad)

        {
            GameObject.Find("Score").GetComponent<score_man>().AddScore();
            coll.transform.SetParent(transform);
            coll.transform.localPosition = new Vector3(0, 0, coll.transform.localPosition.z + 0.1f);
            lin.localScale = pos_st;
        }
        if (this.gameObject.tag == "platform2" && ad)
        {
            // Spawns ad100 rather than the base class's ad_fade.
            Instantiate(ad100, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z - 0.5f), Quaternion.identity);
            ad = false;
        }

    }
    internal override  void ColorStart()
    {

        // The fixed colour means theme column 1 is not used at spawn.
        GetComponent<Renderer>().material.SetColor("_ec", Color.cyan);
    }

}
