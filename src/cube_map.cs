/*
 * Replaces texture with a new empty 512-pixel cubemap each time E is pressed.
 */
using UnityEngine;

public class cube_map : MonoBehaviour
{
    public Cubemap texture;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E))
        {
            texture = new Cubemap(512, TextureFormat.ARGB32, false);
        }
    }
}
