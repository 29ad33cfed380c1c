/*
 * Background pieces take the current theme's background colour on spawn, and change_color fades
 * them toward a new colour over several frames.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class color_fon : MonoBehaviour
{
    Material mat;
    void Start()
    {
        
        mat = GetComponent<Renderer>().material;
        mat.SetColor("_Color", GameObject.Find("Cameras").GetComponent<color_theme>().all_colors[GameObject.Find("Cameras").GetComponent<color_theme>().start_theme_index,0]);
    }
    public IEnumerator change_color(float duration, Color cols)
    {
        float t = 0;
        // t grows by frame time divided by duration and the loop stops after 0.068. With duration
        // 50 that is about 0.068 × 50 = 3.4 s. Each step lerps from the current colour, so the
        // fade eases out and closes most of the gap without landing exactly on the target.
        while (t <= 0.068f)
        {
            t += Time.smoothDeltaTime / duration;
            mat.SetColor("_Color", Color.Lerp(mat.GetColor("_Color"), cols, t));
            yield return null;
        }
    }
}
