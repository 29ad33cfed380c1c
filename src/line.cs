/*
 * A bar whose x scale shrinks every frame. Platforms reset it to (1.05, 0.9, 1) when the ball
 * lands, and speedline sets how fast it empties.
 */
using UnityEngine;

public class line : MonoBehaviour
{

    public Vector3 scale_start;

    private Vector3 scale_end;
    [SerializeField]
    internal float speedline;
    float t;
    
    void Start()
    {
        scale_start = new Vector3(1.05f, .9f, 1);
        scale_end= new Vector3(0, .9f, 1);
        GetComponent<Animator>().SetBool("color_change", true);
    }
    private void LateUpdate()
    {
        // The shrink rate is 0.02 × speedline per second. At speedline 8 that is 0.16/s, so a full
        // bar of 1.05 empties in about 6.6 s; at 15 it empties in about 3.5 s. The scale is not
        // clamped at zero.
        transform.localScale -= new Vector3(0.002f*Time.deltaTime*10*speedline,0,0);
    }
}
