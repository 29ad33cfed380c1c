/*
 * On start it plays the animator state named by trigert.precis_name. Create spawns trigert's
 * pref[5] at x and y zero, level with this object in z.
 */
using UnityEngine;

public class cil_platform : MonoBehaviour
{
    trigert tr;
    void Start()
    {
        tr = GameObject.Find("right").GetComponent<trigert>();
        GetComponent<Animator>().Play(tr.precis_name);
    }
    public void Create()
    {
        Instantiate(tr.pref[5], new Vector3(0, 0, transform.position.z),
            Quaternion.Euler(0, 0, 0));
    }
}
