/*
 * Switches the sphere's animation and particles as it enters and leaves trigger zones. Entering a
 * trigger not tagged "stea" sets jump, turns nb on and nx off, stops the sphere's own particle
 * emission and plays "ps_4"; leaving undoes all but ps_4. Hitting the three obstacle tags only
 * prints a message.
 */
using UnityEngine;

public class sphere_man : MonoBehaviour
{
    ParticleSystem part;
    public bool jump;
    ParticleSystem p4;

    Animator anim;
    int scor = 1;
    epello ep;
    void Start()
    {
        anim = GetComponent<Animator>();
        part = GetComponentInChildren<ParticleSystem>();
        p4 = GameObject.Find("ps_4").GetComponent<ParticleSystem>();
        ep = GameObject.Find("epello").GetComponent<epello>();
    }

    /// <summary>
    /// Triggers tagged "stea" leave jump, the animator and the particles unchanged.
    /// </summary>
    void OnTriggerEnter(Collider coll)
    {
        switch (coll.tag)
        {
            case "stea":

                break;
            default:
                AnimEnt();
                PartEnt();
                break;
        }
    }
    void OnTriggerExit(Collider coll)
    {
        switch (coll.tag)
        {
            case "stea":

                break;
            default:
                AnimExt();
                PartExt();
                break;
        }
    }
    void OnCollisionEnter(Collision c)
    {
        if (c.gameObject.tag == "obstacol" || c.gameObject.tag == "second_obstacol" || c.gameObject.tag == "special_obst")
        {
            print("you loseeerrr");
        }
    }
    void AnimEnt()
    {
        jump = true;
        anim.SetBool("nx", false);
        anim.SetBool("nb", true);
    }
    void AnimExt()
    {
        jump = false;

        GetComponent<Animator>().SetBool("nb", false);
        GetComponent<Animator>().SetBool("nx", true);
    }
    void PartEnt()
    {
        part.enableEmission = false;
        p4.Play();
    }
    void PartExt()
    {
        part.enableEmission = true;
    }
}
