/*
 * Reloads or switches scenes asynchronously, fades level music out, and clears everything outside
 * the "Cameras" hierarchy. Start records the GameObjects present at that moment, and delete_object
 * destroys only from that list, so objects created later survive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour
{
    GameObject[] gm;
    GameObject g;
    void Start()
    {
        g = GameObject.Find("Cameras");
        gm = (GameObject[])FindObjectsOfType(typeof(GameObject));
    }

    internal void next_level_event()
    {
        SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex + 1, LoadSceneMode.Single);

    }
    internal void scene_load_replay()
    {
        SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex, LoadSceneMode.Single);

    }
    internal void home_event()
    {
        SceneManager.LoadSceneAsync(0, LoadSceneMode.Single);
        Time.timeScale = 1;
        // Also destroys the interstitial ad held by ui, when one exists.
        if (ui.interAd != null) { ui.interAd.Destroy(); }
    }

    internal void muz_transfer()
    {
        StartCoroutine(GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>().volume_game_transfer());
    }

    internal void delete_object()
    {
        Destroy(g.GetComponent<cameraa>());
        Destroy(GameObject.FindWithTag("spheres"));

        foreach (GameObject i in gm)
        {
            // Destroyed objects compare equal to null in Unity, so entries already gone are
            // skipped; the root-name test spares Cameras and its children.
            if (i != null && i.transform.root.gameObject.name != "Cameras" && i.name != "Cameras")
            {
                Destroy(i);
            }
        }

    }

    void UnloadScene()
    {
        SceneManager.UnloadSceneAsync(SceneManager.GetActiveScene().buildIndex);
    }


}
