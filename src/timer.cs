/*
 * Counts down the level time shown in this Text. Start sets the allowance from the active scene's
 * build index minus one. Update computes the remaining time as the static `time` minus seconds
 * since load, stores it in the static t_f and calls ui.loser once 0.1 or less remains. Other
 * classes share these statics: sphe adds to time, and winer reads time and t_f.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class timer : MonoBehaviour
{

    Text t;
    /// <summary>
    /// Being static, it keeps its value between scenes, so Start sets it again on each level.
    /// </summary>
    internal static float time = 30f;
    internal static float t_f;
    float total_time;
    string times;
    float timer_val;
    // Use this for initialization
    void Start()
    {
        t = GetComponent<Text>();

        // For example, build index 3 gives case 2, which is 13 s. Build index 0 (giving -1), index
        // 15 (case 14) and indices above 31 fall to the 90 s default.
        switch ((SceneManager.GetActiveScene().buildIndex - 1))
        {
            case 1:
                time = 25;
                break;
            case 2:
                time = 13f;
                break;
            case 3:
                time = 17;
                break;
            case 4:
                time = 20;
                break;
            case 5:
                time = 16;
                break;

            case 6:
                time = 10;
                break;
            case 7:
                time = 25;
                break;
            case 8:
                time = 27f;
                break;
            case 9:
                time = 20;
                break;
            case 10:
                time = 3;
                break;
            case 11:
                time = 25;
                break;
            case 12:
                time = 21;
                break;
            case 13:
                time = 15;
                break;
            case 15:
                time = 33;
                break;
            case 16:
                time = 5;
                break;
            case 17:
                time = 15;
                break;
            case 18:
                time = 20;
                break;
            case 19:
                time = 20;
                break;
            case 20:
                time = 25;
                break;
            case 21:
                time = 20;
                break;
            case 22:
                time = 30;
                break;
            case 23:
                time = 25f;
                break;
            case 24:
                time = 25f;
                break;
            case 25:
                time = 6.5f;
                break;
            case 26:
                time = 30;
                break;
            case 27:
                time = 30;
                break;
            case 28:
                time = 40;
                break;
            case 29:
                time = 85;
                break;
            case 30:
                time = 999;
                break;

            default:
                time = 90f;
                break;
        }
    }
    void Update()
    {
        // timeSinceLevelLoad is scaled time, so slow motion also slows the countdown.
        t_f = time - Time.timeSinceLevelLoad;
        if (t_f <= 0.1f)
        {
            // While the condition holds, ui.loser is called again every frame this component stays
            // enabled.
            ui.loser();
           
        }
        // One decimal place: 12.345 shows "12.3". The value can go below zero.
        t.text = t_f.ToString("f1");
    }
}
