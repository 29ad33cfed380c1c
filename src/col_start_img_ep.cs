/*
 * Sets a random colour from cols on a shared material asset, so every renderer that uses that
 * material changes with it.
 */
using UnityEngine;
using System;

public class col_start_img_ep : MonoBehaviour
{
    [SerializeField]
    private Material mat;
    [SerializeField]
    private Color[] cols;
    void Start()
    {
        mat.SetColor("_Color", cols[UnityEngine.Random.Range(0, cols.Length)]);
    }
    void Update()
    {
    }
}
