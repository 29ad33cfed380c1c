/*
 * Switches the target_x of a move component between 10 and -10 whenever an object not tagged
 * "spheres" enters this trigger or collides with this object. A value of 10 becomes -10, and any
 * other value becomes 10.
 */
using UnityEngine;


public class for_move : MonoBehaviour

{
    void OnTriggerEnter(Collider c)
    {
        move mo = c.GetComponent<move>();
        if (c.tag != "spheres" && mo != null)
        {
            if (mo.target_x == 10)
            {
                mo.target_x = -10;
            }
            else
            {
                mo.target_x = 10;
            }
        }


    }
    void OnCollisionEnter(Collision c)
    {
        move mo = c.gameObject.GetComponent<move>();
        if (c.gameObject.tag != "spheres" && mo != null)
        {
            if (mo.target_x == 10)
            {
                mo.target_x = -10;
            }
            else
            {
                mo.target_x = 10;
            }
        }
    }
}
