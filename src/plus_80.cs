/*
 * A plus whose click adds 8000 to epello, keeping the base fade in del_start. del_startt waits 1
 * s, fades while t stays at or below 0.2, and destroys the object found by the name
 * "add_8000(Clone)", which need not be this one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class plus_80 : plus
{
    internal override void OnMouseDown()
    {
        GameObject.Find("epello").GetComponent<epello>().AddEpello(8000);
        StopAllCoroutines();
        StartCoroutine(deletes());
    }
    internal override IEnumerator del_start()
    {
        yield return new WaitForSeconds(1.4f);
        float t = 0;
        while (t <= 0.25f)
        {
            t += Time.smoothDeltaTime;
            te.color = Vector4.Lerp(te.color, tr_color, t);
            yield return null;
        }
        Destroy(gameObject);
    }
    internal IEnumerator del_startt()
    {
        yield return new WaitForSeconds(1f);
        float t = 0;
        while (t <= 0.2F)
        {
            t += Time.smoothDeltaTime;
            te.color = Vector4.Lerp(te.color, tr_color, t);
            yield return null;
        }
        Destroy(GameObject.Find("add_8000(Clone)"));
    }
}
