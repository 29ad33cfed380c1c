/*
 * Holds six themes of three colours each. Awake picks a random starting theme and fills all_colors
 * before other objects' Start methods read it through start_theme_index. Start_coor picks a new
 * theme and starts three coroutines that recolour backgrounds, platforms and score objects.
 * Platforms spawned later read the stored index, so they match the new theme.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class color_theme : MonoBehaviour
{
    public int start_theme_index;
    [SerializeField]
    private Color[] color_0;
    [SerializeField]
    private Color[] color_1;
    [SerializeField]
    private Color[] color_2;
    [SerializeField]
    private Color[] color_3;
    [SerializeField]
    private Color[] color_4;
    [SerializeField]
    private Color[] color_5;
    /// <summary>
    /// Each row is a theme (0–5). Column 0 is read by color_fon, column 1 by plat_man, and column 2
    /// by the score objects.
    /// </summary>
    public Color[,] all_colors = new Color[6, 3];

    void Awake()
    {

        // The integer Range excludes its upper bound, giving 0–5, one value per row.
        start_theme_index = UnityEngine.Random.Range(0, 6);
        Add_Array_Value();
    }

    internal void Start_coor()
    {/*
          color[0] = фон
          color[1] = плташки
          color[2] = очки на плашках
    */
        int a = UnityEngine.Random.Range(0, 6);
        start_theme_index = a;
        this.StartCoroutine(col_plat(a));
        this.StartCoroutine(col_fon(a));
        this.StartCoroutine(col_score(a));


    }
    private IEnumerator col_fon(int i)
    {
        GameObject[] all_gameobjects = GameObject.FindGameObjectsWithTag("fon");
        foreach (GameObject one in all_gameobjects)
        {
            // The fades are started without waiting on them, one new background per frame, so the
            // background fades overlap and run in parallel.
            StartCoroutine(one.GetComponent<color_fon>().change_color(50, all_colors[i, 0]));
            yield return null;
        }
    }
    private IEnumerator col_plat(int i)
    {
        List<GameObject> all_gameobjects = new List<GameObject>();
        all_gameobjects.AddRange(GameObject.FindGameObjectsWithTag("platform"));
        foreach (GameObject one in all_gameobjects)
        {
            // Each platform's fade is awaited before the next one starts, so platforms change one
            // after another. Each fade takes about 0.4 × 0.85 = 0.34 s.
            yield return StartCoroutine(one.GetComponent<plat_man>().change_color(.85f, all_colors[i, 1]));
        }
        all_gameobjects.Clear();
    }
    private IEnumerator col_score(int i)
    {
        GameObject[] one_score = GameObject.FindGameObjectsWithTag("score");
        foreach (GameObject g in one_score)
        {
            // Score objects are also recoloured in sequence, each fade awaited before the next.
            yield return StartCoroutine(g.GetComponent<score_man>().change_color(50, all_colors[i, 2]));
        }
    }


    /// <summary>
    /// Each serialized array needs at least three entries, or indexing throws. Any extra entries
    /// are ignored.
    /// </summary>
    private void Add_Array_Value()
    {
        for (byte i = 0; i < 3; i++)
        {
            all_colors[0, i] = color_0[i];
        }
        for (byte i = 0; i < 3; i++)
        {
            all_colors[1, i] = color_1[i];
        }
        for (byte i = 0; i < 3; i++)
        {
            all_colors[2, i] = color_2[i];
        }
        for (byte i = 0; i < 3; i++)
        {
            all_colors[3, i] = color_3[i];
        }
        for (byte i = 0; i < 3; i++)
        {
            all_colors[4, i] = color_4[i];
        }
        for (byte i = 0; i < 3; i++)
        {
            all_colors[5, i] = color_5[i];
        }




    }
}
