/*
 * Handles taps on the two rating-panel buttons, told apart by object name. "rti" opens the store
 * page and sets "rate_1". It re-enables the "play_menu" collider, plays "rate_2" on "rate", and
 * adds 100000 to the stored "ainu", then shows it in "ainu_". "ics" only plays "rate_2" and
 * re-enables play. swipe_en restores normal time and hides this object.
 */
using UnityEngine;
using UnityEngine.UI;
public class rate : MonoBehaviour {
    internal bool b_rate =true ;
    private void OnMouseDown()
    {
        switch (gameObject.name)
        {
            case "rti":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.solberex.Aoo");
                PlayerPrefs.SetInt("rate_1", 1);
                GameObject.Find("play_menu").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("rate").GetComponent<Animator>().Play("rate_2");
                // The clamp keeps the stored total between 0 and 9999999; for example, 9950000
                // becomes 9999999, not 10050000.
                PlayerPrefs.SetInt("ainu", Mathf.Clamp(100000 + PlayerPrefs.GetInt("ainu"),0,9999999));
                GameObject.Find("ainu_").GetComponent<Text>().text = PlayerPrefs.GetInt("ainu").ToString();
                break;
            case "ics":
                GameObject.Find("rate").GetComponent<Animator>().Play("rate_2");
                GameObject.Find("play_menu").GetComponent<BoxCollider>().enabled = true;
                break;
        }
    }
    void swipe_en()
    {
        Time.timeScale = 1f;
        gameObject.SetActive(false);
    }
}
