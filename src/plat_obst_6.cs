/*
 * Carries whatever enters its trigger as a child until it leaves, and adds score on the first
 * entry. Each entry refills the line bar and sets how fast it drains: faster for the object named
 * "din_urma", which also removes its whole root 12 s after the first entry.
 */
using UnityEngine;

public class plat_obst_6 : MonoBehaviour
{

    private bool for_add = true;
    void OnTriggerEnter(Collider c)
    {
       // Any collider is parented, regardless of tag.
       c.transform.SetParent(this.transform);
        
        if (this.gameObject.name == "din_urma")
        {
            if(for_add)
            {
                for_add = false;
                GameObject.Find("Score").GetComponent<score_man>().AddScore();
                Destroy(this.transform.root.gameObject, 12f);
            }
            GameObject.Find("Line").GetComponent<Transform>().localScale = new Vector3(1.05f, .9f, 1);
            // At speedline 15 a full bar drains in about 3.5 s, compared with about 6.6 s at 8.
            GameObject.Find("Line").GetComponent<line>().speedline = 15;
        }
        else
        {
            if (for_add)
            {
                for_add = false;
                GameObject.Find("Score").GetComponent<score_man>().AddScore();
            }
            GameObject.Find("Line").GetComponent<Transform>().localScale = new Vector3(1.05f, .9f, 1);
            GameObject.Find("Line").GetComponent<line>().speedline = 8;
        }
       

    }

    void OnTriggerExit(Collider c)
    {
        c.transform.SetParent(null);
        
    }


}
