/*
 * Follows the sphere like cameraa, but also tracks its height, staying posx units above it.
 */
using UnityEngine;

public class cameraa_2 : cameraa
{
    [SerializeField] float posx;
    internal override void LateUpdate()
    {
        t.position = Vector3.Lerp(t.position, new Vector3(tr.position.x, posx + tr.position.y, -12f + tr.position.z), 3f * Time.deltaTime);
    }
}
