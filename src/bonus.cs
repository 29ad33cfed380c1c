/*
 * Gives the object a random _ec colour, then moves it upward from y -25 toward y 15 at an x and z
 * taken from the delete component on delete_triger, spinning it and sending it back to the bottom
 * each time it reaches the top; a click plays dest and destroys it half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bonus : MonoBehaviour
{
    [SerializeField] byte speed;
    [SerializeField] Color[] col_start_acesor ;
    Transform tr;
    Vector3 targ;
    Animator anim;

    void Start()
    {
        GetComponent<Renderer>().material.SetColor("_ec", col_start_acesor[Random.Range(0, col_start_acesor.Length)]);
        delete del = GameObject.Find("delete_triger").GetComponent<delete>() ;
        tr = transform;
        // At 9 units per second the 40-unit climb from -25 to 15 takes about 4.4 seconds.
        targ = new Vector3(del.pos_for_acces.x, 15, del.pos_sph_acces.position.z + 10);
        tr.position = new Vector3(del.pos_for_acces.x, -25f, del.pos_sph_acces.position.z + 10);
        anim = GetComponent<Animator>();

    }
    private void OnMouseDown()
    {
        StartCoroutine("anim_destroy");
    }

    private void LateUpdate()
    {
        tr.position = Vector3.MoveTowards(tr.position, targ, Time.deltaTime*9);
        if (tr.position.y == 15)
        {
            tr.position = new Vector3(tr.position.x, -25, tr.position.z);
        }
        tr.Rotate(0, 0, 1f * Time.deltaTime * speed * 4);
    }
    IEnumerator anim_destroy()
    {
        anim.PlayInFixedTime("dest");
        yield return new WaitForSeconds(.5f);
        print("najal");
        Destroy(gameObject);

    }
}
