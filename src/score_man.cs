/*
 * Shows the score in this object's Text and gives the epello bonus text the same colour. AddScore
 * counts up from -1, so the first call shows 0 without the bump animation. change_color blends
 * both texts toward a colour.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;

public class score_man : MonoBehaviour
{
    [SerializeField] color_theme col_th;
    Text my_score_comp;
    Text bonus;
    Animator anim;

    int score_game = -1;
    private void Awake()
    {
        anim = GetComponent<Animator>();
    }
    void Start()
    {
        bonus = GameObject.Find("epello").GetComponent<Text>();
        my_score_comp = gameObject.GetComponent<Text>();
        my_score_comp.text = score_game.ToString();
        my_score_comp.color = GameObject.Find("Cameras").GetComponent<color_theme>().all_colors[GameObject.Find("Cameras").GetComponent<color_theme>().start_theme_index, 2];
        bonus.color = my_score_comp.color;
    }
    public void AddScore()
    {
        int num = UnityEngine.Random.Range(0, 4);
        score_game += 1;
        if (score_game != 0)
        {
            anim.PlayInFixedTime("score++");
        }

        my_score_comp.text = score_game.ToString();
        // Only nonzero multiples of 5 qualify, and then only when num is 1 out of 0 to 3, a
        // one-in-four chance.
        if (score_game != 0 && score_game % 5 == 0 && num == 1)
        {
            col_th.Start_coor();
        }
    }
    public IEnumerator change_color(float duration, Color cols)
    {
        float t = 0.0f;
        // With duration 1 at 60 fps t passes 0.068 after five frames, so one call moves the colour
        // only part of the way.
        while (t <= 0.068f)
        {
            t += Time.smoothDeltaTime / duration;
            my_score_comp.color = Color.Lerp(my_score_comp.color, cols, t);
            bonus.color = my_score_comp.color;
            yield return null;
        }

    }
}
