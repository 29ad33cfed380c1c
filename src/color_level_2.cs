/*
 * Writes col into the material's "_ec" colour every frame.
 */
using UnityEngine;

public class color_level_2 : MonoBehaviour
{
    [SerializeField] Color col;
    [SerializeField] Material m;
    void Update()
    {
        m.SetColor("_ec", col);
    }
}
