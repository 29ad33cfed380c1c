/*
 * Shows a reward text that fades and removes itself 1.4 s after appearing unless clicked first. A
 * click adds 1000 to the epello counter, stops the automatic fade, disables the BoxCollider so the
 * reward cannot be taken twice, fades the text and destroys it. Subclasses change the amount and
 * the timing by overriding.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class plus : MonoBehaviour
{
    internal Transform trans;
    internal Color my_color;
    internal Color tr_color;
    internal Text te;
    internal void Start()
    {
        te = GetComponent<Text>();
        my_color = te.color;
        // Same colour with alpha 0, the target of both fades.
        tr_color = new Color(GetComponent<Text>().color.r, GetComponent<Text>().color.g, GetComponent<Text>().color.b, 0.0f);
        StartCoroutine(del_start());
    }

    internal virtual void OnMouseDown()
    {
        GameObject.Find("epello").GetComponent<epello>().AddEpello(1000);
        StopAllCoroutines();
        StartCoroutine(deletes());
    }
    internal IEnumerator change_fade()
    {
        yield return new WaitForEndOfFrame();
        GetComponent<BoxCollider>().enabled = false;
        float t = 0;
        while (t <= 0.25f)
        {
            t += Time.smoothDeltaTime;
            // Each step covers part of the remaining gap with a growing t, so the fade speeds up;
            // at 60 fps it runs about 15 frames.
            te.color = Vector4.Lerp(te.color, tr_color, t);
            yield return null;
        }
    }

    internal IEnumerator deletes()
    {
        yield return StartCoroutine(change_fade());
        Destroy(gameObject);
    }
    internal virtual IEnumerator del_start()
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
}
