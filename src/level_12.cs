using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level_12 : MonoBehaviour
{
    bool tr;
    void Awake()
    {
        tr = true;
    }
    void Start()
    {
        tr = true;

    }
    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "spheres" && tr)
        {
            StartCoroutine(jjump(c));
        }
    }
    void OnTriggerExit(Collider c)
    {
        if (c.gameObject.tag == "spheres" && tr)
        {
            StartCoroutine(jjump(c));
        }
    }
    void OnTriggerStay(Collider c)
    {
        if (c.gameObject.tag == "spheres" && tr)
        {
            StartCoroutine(jjump(c));
        }
    }
    IEnumerator jjump(Collider c)
    {
        tr = false;
        yield return new WaitForSeconds(0.06f);
        c.gameObject.GetComponent<Rigidbody>().AddForce(0, 17, 6);
    }
}
