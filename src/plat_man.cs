/*
 * The base moving platform. Awake reads speed and lane z from the trigert on "right" and picks a
 * random start direction. Update slides the platform back and forth between x = -6 and x = 6. A
 * landing ball is parented, the line bar is reset, and score is added once. A ball leaving
 * unparents itself and the platform is destroyed five seconds later. cil and platform2 override
 * Start, Update, the trigger entry or ColorStart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class plat_man : MonoBehaviour
{
    public GameObject ad100;
    public GameObject ad_fade;
    public Vector3 target;
    public float sed;
    internal Transform pos;
    public trigert tr;
    internal Vector3 pos_for;
    internal Transform lin;
    private float pos_for_x;
    internal bool for_100 = true;
    

    internal Vector3 pos_st = new Vector3(1.05f, .9f, 1);
    Material mat;

    private bool ad_score_var = true;

    private string[] name_animation = new string[] { "to_right", "to_left" };
    private int[] direc = new int[] { -6, 6 };

    [SerializeField]
    private GameObject stea_yel;

    internal void Awake()
    {
        tr = GameObject.Find("right").GetComponent<trigert>();
        // Target x is -6 or 6 at random. Because target also carries y 0 and z pos_z, MoveTowards
        // pulls the platform toward that y and z as well.
        target = new Vector3(direc[UnityEngine.Random.Range(0, 2)], 0, tr.pos_z);
        pos = GetComponent<Transform>();
        sed = tr.speed;
        lin = GameObject.Find("Line").GetComponent<Transform>();

    }
    internal virtual void Start()
    {
        pos_for_x = target.x;

        int a = UnityEngine.Random.Range(0, 5);
        // Range(0, 5) gives 0–4, so a yellow star spawns above the platform one time in five.
        if (a == 3)
        {
            Instantiate(stea_yel, new Vector3(pos.position.x, 1.5f, pos.position.z), Quaternion.Euler(new Vector3(-90, 0, 0)));
        }
        pos_for = new Vector3(2, 3, transform.position.z);
        mat = GetComponent<Renderer>().material;
        ColorStart();
    }
    internal virtual void Update()
    {
        transform.position = MovePosition(pos, target, sed);
    }
    /// <summary>
    /// The tr parameter shadows the trigert field; here it is the Transform being moved.
    /// </summary>
    internal virtual Vector3 MovePosition(Transform tr, Vector3 nw, float sp)
    {
        Vector3 p = Vector3.MoveTowards(tr.position, nw, Time.deltaTime * sp);
        // Exact float equality holds because MoveTowards lands exactly on its target. The check
        // reads the position from before this frame's move, so the direction flips the frame after
        // arrival.
        if (tr.position.x == 6)
        {
            target.x = -6;
        }
        if (tr.position.x == -6)
        {
            target.x = 6;
        }

        return p;
    }
    internal virtual void OnTriggerEnter(Collider coll)
    {

        // Score is added once per platform, on the first entry of any collider.
        if (ad_score_var)
        {
            GameObject.Find("Score").GetComponent<score_man>().AddScore();
            ad_score_var = false;
        }

        if (coll.tag == "spheres")
        {
            coll.transform.SetParent(transform);
            // Keeps the ball's local x and z and zeroes its local y.
            coll.transform.localPosition = new Vector3(coll.transform.localPosition.x, 0, coll.transform.localPosition.z);
            lin.localScale = pos_st;

            // Both tags spawn ad_fade, and for_100 limits it to one spawn per platform.
            if (this.gameObject.tag == "platform2" && for_100)
            {
                Instantiate(ad_fade, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z - 0.5f), Quaternion.identity);
                for_100 = false;
            }

            if (this.gameObject.tag == "plat_fade" && for_100)
            {
                Instantiate(ad_fade, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z - 0.5f), Quaternion.identity);
                for_100 = false;
            }
        }
    }
    private void OnTriggerExit(Collider coll)
    {
        if (coll.tag == "spheres")
        {
            coll.transform.SetParent(null);
            // Each ball exit schedules another destroy, and the earliest one wins.
            Destroy(this.gameObject, 5);
        }
    }
    internal IEnumerator destroy_platform()
    {
        yield return new WaitForSeconds(5);
        Destroy(this.gameObject);
    }
    public IEnumerator change_color(float duration, Color cols)
    {
        float t = 0;
        // The loop ends after t passes 0.4. With duration 0.85, as color_theme passes, that takes
        // about 0.34 s. Each step lerps from the current colour, so the fade closes most of the
        // gap without landing exactly on the target.
        while (t <= 0.4f)
        {
            t += Time.smoothDeltaTime / duration;
            mat.SetColor("_ec", Color.Lerp(mat.GetColor("_ec"), cols, t));
            yield return null;
        }
    }
    internal virtual  void ColorStart() {

        // Uses column 1 of the current theme, which needs color_theme.Awake to have filled
        // all_colors.
        mat.SetColor("_ec", GameObject.Find("Cameras").GetComponent<color_theme>().all_colors[GameObject.Find("Cameras").GetComponent<color_theme>().start_theme_index, 1]);

    }

}
