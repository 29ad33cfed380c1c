/*
 * Destroys whatever collides with this object and keeps the background corridor supplied. When six
 * or fewer background pieces remain, it spawns a new left and right pair further along z.
 * Sometimes it also spawns an extra sphere to one side.
 */
using UnityEngine;
using System;

public class delete : MonoBehaviour
{
    [SerializeField]
    private GameObject fon_cub;
    [SerializeField]
    private GameObject acces;
    private GameObject[] fons;
    public Vector3 pos_for_acces;
    public Transform pos_sph_acces;
    public float posfon = 35.5f;
    void Start()
    {
        pos_sph_acces = GameObject.FindGameObjectWithTag("spheres").GetComponent<Transform>();
        fons = GameObject.FindGameObjectsWithTag("fon");
    }
    private void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "fon")
        {
            // fons is refreshed only when a background piece hits. For other objects, the count
            // from the last refresh or from Start is reused.
            fons = GameObject.FindGameObjectsWithTag("fon");
        }

        // Destroy takes effect at the end of the frame, so the piece being removed is still
        // counted here.
        if (fons.Length <= 6)
        {

            inst_fon(fon_cub);

        }
        Destroy(coll.gameObject);
        print("ffff");
    }
    private void inst_fon(GameObject fon)
    {
        Instantiate(fon, new Vector3(-12, 2, posfon), Quaternion.Euler(new Vector3(90, -90, 0)));
        // Range(0, 4) gives 0–3, so i == 2 is a one-in-four chance, and only while no
        // ep_fon_sphere exists.
        int i = UnityEngine.Random.Range(0, 4);
        var j = GameObject.FindGameObjectsWithTag("ep_fon_sphere");
        if (i == 2 && j.Length == 0)
        {
            int[] ox = { 10, -10 };
            pos_for_acces = new Vector3(ox[UnityEngine.Random.Range(0, 2)], -25, pos_sph_acces.position.z);
            Instantiate(acces, pos_for_acces, Quaternion.Euler(new Vector3(-90, 0, 0)));
        }
        

        Instantiate(fon, new Vector3(12, 2, posfon),
             Quaternion.Euler(new Vector3(-90, -90, 0)));
        // Pairs are 30 units apart in z: 35.5, 65.5, 95.5 and so on.
        posfon += 30;
    }
}
