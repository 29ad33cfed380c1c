/*
 * Builds the endless course ahead of the sphere: Awake lays four basic pieces, and each click on
 * any collider without a handled tag spawns one more piece further along z and sometimes a special
 * obstacle. The pos_z field is the running end of the course that every spawn advances, and speed
 * grows with each spawn. The norm flag makes every non-zero piece be followed by a basic pref[0]
 * piece. Clicks on a few tags are handled instead: ep_fon_sphere adds 50000 to epello, while
 * for_pau and ep_plat2 spawn nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class trigert : MonoBehaviour
{
    internal string precis_name;

    Vector3 pos;
    int index;
    public int  pos_z;
    Rigidbody rb;

    public float speed;
    public float pos_x;

    /// <summary>
    /// Force added to the sphere on each click spawn while its sphere_man jump flag is true.
    /// </summary>
    public Vector3 ang = new Vector3(0, 12.55f, 4f);
   
    sphere_man sph;
    internal string[] names = { "move_to_right", "move_to_left" };

    [SerializeField] camera_follow cam;
    Transform sf;
    public GameObject[] pref;
    public GameObject[] special;
    /// <summary>
    /// True when the next spawn may be a non-zero piece; each such piece sets it false, so the
    /// following spawn falls back to index 0 and sets it true again.
    /// </summary>
    bool norm = true;
    private void Awake()
    {
        rb = GameObject.FindWithTag("spheres").GetComponent<Rigidbody>();
        sph = GameObject.FindWithTag("spheres").GetComponent<sphere_man>();
        //creez obst_start
        for (byte i = 0; i < 4; i++)
        {
            Ins_start();
        }
  
    }
    void Start()
    {
        sf = GameObject.FindWithTag("spheres").GetComponent<Transform>();
    }

    private void OnMouseDown()
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            switch (hit.collider.gameObject.tag)
            {
                case "ep_fon_sphere":
                    GameObject.Find("epello").GetComponent<epello>().AddEpello(50000);
                    break;

                case "for_pau":
                    print("nustiu ceee");
                    break;

                case "ep_plat2":
                    break;

                default:
                    // Both coroutines are started by name, so the strings must match the method
                    // names.
                    StartCoroutine("special_obstacol");
                    StartCoroutine("inss");
                    break;
            }
        }
    }

    void Ins_start()
    {
        pos_z += 5;
        // Integer Range excludes 7, so x is a whole number from -6 to 6; four calls from an
        // inspector pos_z of 0 give pieces at z 5, 10, 15 and 20.
        pos_x = Random.Range(-6, 7);
        Instantiate(pref[0], new Vector3(pos_x, 0, pos_z), Quaternion.Euler(new Vector3(-90, 180, 0)));
        speed += .15f;
    }
    IEnumerator inss()
    {
        Vector3 rot = new Vector3(-90, 180, 0);
        Vector3 pos = new Vector3(Random.Range(-6f, 6f), 0, pos_z);
        // Integer Range gives 1 to 9; cases 6 to 9 share one body, so together they pick a
        // pref[6]-or-later piece in four of nine draws.
        index = Random.Range(1, 10);
        switch (index)
        {
            //cel normal
            case 1:
                if (norm == true)
                {
                    index = 1;
                    speed += 0.15f;
                    norm = false;
                }
                else { index = 0; norm = true;}

                break;
            //cel cu 3 plati
            case 2:

                GameObject[] go = GameObject.FindGameObjectsWithTag("plati_doi");
                int o = Random.Range(0, 2);
                // Allowed only with fewer than three plati_doi objects and a 50% coin flip; it is
                // centred at x 0 with no rotation.
                if (go.Length < 3 && norm == true && o == 0)
                {
                    index = 2;
                    speed += 0.15f;
                    rot = Vector3.zero;
                    pos = new Vector3(0, 0, pos_z);
                    norm = false;
                }
                else { index = 0; norm = true; }
                break;
            //cel cu plati mici
            case 3:
                if (norm == true)
                {
                    index = 3;
                    speed += 0.15f;
                    norm = false;
                }
                else { index = 0; norm = true; }
                break;
            //cel cu platforma ce urca in deal
            case 4:
                if (norm == true)
                {
                    index = 4;
                    speed += 0.15f;
                    norm = false;
                    rot = new Vector3(90, 0, 0);
                }
                else { index = 0; norm = true; }
                break;
            //cel cu obstacol poate fi miscatoarea
            case 5:
                int p = Random.Range(0, 2);
                if (norm == true && p == 0)
                {
                    // Picks one of the two entries in names at random and keeps it in precis_name.
                    precis_name = names[Random.Range(0, 2)];
                    index = 5;
                    speed += 0.15f;
                    rot = new Vector3(0, 0, 0);
                    norm = false;
                }
                else { index = 0; norm = true; }
                break;
            //ala cu triunghiurile
            case 6:
                GameObject[] go_obst = GameObject.FindGameObjectsWithTag("obstacol");
                if (norm == true && go_obst.Length == 0)
                {
                    // Any prefab from index 6 to the last can be chosen, so pref needs at least
                    // seven entries: with six, Random.Range(6, 6) returns 6 and the Instantiate
                    // below would index past the end.
                    index = Random.Range(6, pref.Length);
                    speed += 0.2f;
                    norm = false;
                    rot = new Vector3(-90, 0, 0);
                }
                else { index = 0; norm = true; }
                break;
            case 7:
                GameObject[] go_obst1 = GameObject.FindGameObjectsWithTag("obstacol");
                if (norm == true && go_obst1.Length == 0)
                {
                    index = Random.Range(6, pref.Length);
                    speed += 0.2f;
                    norm = false;
                    rot = new Vector3(-90, 0, 0);
                }
                else { index = 0; norm = true; }
                break;
            case 8:
                GameObject[] go_obst2 = GameObject.FindGameObjectsWithTag("obstacol");
                if (norm == true && go_obst2.Length == 0)
                {
                    index = Random.Range(6, pref.Length);
                    speed += 0.2f;
                    norm = false;
                    rot = new Vector3(-90, 0, 0);
                }
                else { index = 0; norm = true; }
                break;
            case 9:
                GameObject[] go_obst3 = GameObject.FindGameObjectsWithTag("obstacol");
                if (norm == true && go_obst3.Length == 0)
                {
                    index = Random.Range(6, pref.Length);
                    speed += 0.2f;
                    norm = false;
                    rot = new Vector3(-90, 0, 0);
                }
                else { index = 0; norm = true; }
                break;

        }
        if (sph.jump == true)
        {
            rb.AddForce(ang);
        }
        // Indices 6 to 12 each advance pos_z by their own length and sit back from the new end;
        // for example index 11 with pos_z 30 moves it to 45 and places the piece at z 40. Any
        // other index, including 0, advances 5 and keeps the x chosen above.
        if (index == 6)
        {
            pos_z = pos_z + 10;
            pos = new Vector3(0f,2,pos_z-2.5f);
        }
        else if(index == 7)
        {
            pos_z += 10;
            pos = new Vector3(0, 9.5f, pos_z-2.5f);
        }
        else if(index == 8)
        {
            pos_z += 10;
            pos = new Vector3(0, 3f, pos_z - 10);
            rot = Vector3.zero;
        }
        else if (index == 9)
        {
            pos_z += 10;
            pos = new Vector3(0, 0, pos_z -2.5f);
            rot = Vector3.zero;
        }
        else if (index == 10)
        {
            pos_z += 10;
            pos = new Vector3(0, -3, pos_z - 2.5f);
            rot = new Vector3(-90, 0, 0);
        }
        else if(index == 11)
        {
            pos_z += 15;
            pos = new Vector3(0, 0, pos_z -5f);
            rot = Vector3.zero;
        }
        else if (index == 12)
        {
            pos_z +=45;
            pos = new Vector3(0, 0, pos_z - 20);
            rot = Vector3.zero;
        }
        else
        {
            pos_z = pos_z + 5;
            pos = new Vector3(pos.x, pos.y, pos_z);
        
        }

        // pos_z has already moved, so a special_obstacol started by the same click reads the
        // advanced value after its 0.5 second wait.
        yield return new WaitForEndOfFrame();
     
            Instantiate(pref[index], pos, Quaternion.Euler(rot));
      
            // Every spawn adds 0.13 here on top of any selection bonus, so a case 3 piece raises
            // speed by 0.28 and a basic piece by 0.13.
            speed += .13f;
       
    }

    IEnumerator special_obstacol()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject[] sp = GameObject.FindGameObjectsWithTag("special_obst");
        // Roughly one click in five, and only while fewer than three special_obst objects exist.
        if (Random.Range(0, 5) == 2 && sp.Length < 3)
        {
            yield return new WaitForSeconds(0.1f);
            int inde = Random.Range(0, special.Length);
            switch (inde)
            {
                case 0:
                    // These fill the class field pos, not the local one in inss; a special index
                    // above 1 reuses whatever pos last held.
                    pos = new Vector3(7, 2.5f, pos_z + 2.5f);
                    break;
                case 1:
                    pos = new Vector3(Random.Range(-6f, 6f), 3.6f, pos_z + 2.5f);
                    break;

            }
            Instantiate(special[inde], pos, Quaternion.Euler(-90, 0, 0));
        }

    }
}
