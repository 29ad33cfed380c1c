/*
 * Plays "final" on the Cameras Animator the first time a sphere enters, saving "final_titre" in
 * PlayerPrefs so later sessions skip it.
 */
using UnityEngine;

public class level_final : MonoBehaviour
{
    void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "spheres" && !PlayerPrefs.HasKey("final_titre"))
        {
            GameObject.Find("Cameras").GetComponent<Animator>().Play("final");
            PlayerPrefs.SetInt("final_titre", 1);
        }
    }
}
