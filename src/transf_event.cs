using UnityEngine;


using UnityEngine.UI;

using UnityEngine.SceneManagement;

/// <summary>
/// Scrolls the world menu sideways between five fixed x positions and stores the chosen world index
/// under PlayerPrefs key "ind_pos". That index always stays within 0..4.
/// </summary>
public class transf_event : MonoBehaviour {

    [SerializeField]

    GameObject[] spheres;

    [SerializeField]

    GameObject[] sageata;

    [SerializeField]

    Color[] col_fon;

    [SerializeField]

    Color[] col_rot;

    [SerializeField]

    Material[] materialele;

    /// <summary>
    /// Target x for each world index 0..4, 30 units apart. Index 3, for example, scrolls to -90.
    /// </summary>
    int[] pos = { 0, -30, -60, -90, -120 };

    float t;

    float target;

    int ind;
   
    void Awake()
    {
        // On the first run the index is saved as 0 and target keeps its default of 0. Otherwise
        // the stored index restores the position and the arrow alphas.
        if (!PlayerPrefs.HasKey("ind_pos"))
        { PlayerPrefs.SetInt("ind_pos",0); }
        else 
        {
            // The stored value must stay within 0..4 to index pos. Every write in change_sphere
            // clamps it to that range.
            target = pos[PlayerPrefs.GetInt("ind_pos")];
            print(target);
            ind = PlayerPrefs.GetInt("ind_pos");
            // sageata[1] is fully opaque except at world 0. sageata[0] is dimmed to 0.2 only at
            // world 4.
            if(ind!=0)
            sageata[1].GetComponent<SpriteRenderer>().color = new Color(sageata[1].GetComponent<SpriteRenderer>().color.r, 
                                                                        sageata[1].GetComponent<SpriteRenderer>().color.g, 
                                                                        sageata[1].GetComponent<SpriteRenderer>().color.b, 1f);

            if(ind==4)
            sageata[0].GetComponent<SpriteRenderer>().color = new Color(sageata[0].GetComponent<SpriteRenderer>().color.r,
                                                                       sageata[0].GetComponent<SpriteRenderer>().color.g,
                                                                       sageata[0].GetComponent<SpriteRenderer>().color.b, 0.2f);


        }
    }

    void Update()
    {
        // t is capped at 1 and never reset, so the lerp factor ends at 0.5. From then on, each
        // frame covers half the remaining distance, including on later scrolls.
        t += Time.smoothDeltaTime;
        if (t > 1)
        { t = 1; }
        // y and z are forced to 0 every frame; only x follows target.
        transform.position = new Vector3(Mathf.Lerp(transform.position.x, target, t / 2), 0f,0f);
    }

    void destroy_baner()
    {
        StartCoroutine(GameObject.Find("audio").GetComponent<audio>().volume_menu());
        if (transform.root.GetComponent<menu_ui>().baner != null)
        { transform.root.GetComponent<menu_ui>().baner.Destroy(); }
    }

    void trans_menu_event()
    {
        transform.root.GetComponent<menu_ui>().del_obj();
    }

    void uploadlevel()
    {
        transform.root.GetComponent<menu_ui>().UploadLevel();
    }

    void unloadlevel()
    {
        SceneManager.UnloadSceneAsync(0);
    }

    internal void change_sphere(GameObject arrow)
    {
        if (arrow.name == "arrow_menu_sphere_right")
        {
            // The guard tests the rendered x, which may still be mid-scroll, not ind.
            if (transform.position.x - 30 > -160)
            {
                PlayerPrefs.SetInt("ind_pos", Mathf.Clamp(PlayerPrefs.GetInt("ind_pos") + 1, 0, 4));
                ind = Mathf.Clamp(ind + 1, 0, 4);
                materialele[0].SetColor("_c", col_fon[ind]);
                materialele[1].SetColor("_c", col_rot[ind]);
                if (ind != 0)
                    sageata[1].GetComponent<SpriteRenderer>().color = new Color(
                        sageata[1].GetComponent<SpriteRenderer>().color.r,
                        sageata[1].GetComponent<SpriteRenderer>().color.g,
                        sageata[1].GetComponent<SpriteRenderer>().color.b, 1f);
                if (ind == 4)
                    sageata[0].GetComponent<SpriteRenderer>().color = new Color(
                    sageata[0].GetComponent<SpriteRenderer>().color.r,
                    sageata[0].GetComponent<SpriteRenderer>().color.g,
                    sageata[0].GetComponent<SpriteRenderer>().color.b, 0.2f);
                // pos already lies within -120..0, so the clamp only keeps target inside that
                // range.
                target = Mathf.Clamp(pos[ind], -120, 0);
                arrow.GetComponent<BoxCollider>().enabled = false;
                arrow.GetComponent<BoxCollider>().enabled = true;
            }
        }
        else
        {
            // Moving back is allowed only while x is at or below -29.
            if (transform.position.x + 30 <= 1)
            {
                ind = Mathf.Clamp(ind - 1, 0, 4);
                PlayerPrefs.SetInt("ind_pos", Mathf.Clamp(PlayerPrefs.GetInt("ind_pos") - 1, 0, 4));
                materialele[0].SetColor("_c", col_fon[ind]);
                materialele[1].SetColor("_c", col_rot[ind]);
                if (ind == 0)
                    sageata[1].GetComponent<SpriteRenderer>().color = new Color(
                        sageata[1].GetComponent<SpriteRenderer>().color.r,
                        sageata[1].GetComponent<SpriteRenderer>().color.g,
                        sageata[1].GetComponent<SpriteRenderer>().color.b, 0.2f);
                if (ind != 4)
                    sageata[0].GetComponent<SpriteRenderer>().color = new Color(
                          sageata[0].GetComponent<SpriteRenderer>().color.r,
                          sageata[0].GetComponent<SpriteRenderer>().color.g,
                          sageata[0].GetComponent<SpriteRenderer>().color.b, 1f);

                target = Mathf.Clamp(pos[ind], -120, 0);
                arrow.GetComponent<BoxCollider>().enabled = false;
                arrow.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }
    void event_sound_level()
    {   GameObject.Find("audio").GetComponent<audio>().level();        }
}
