/*
 * Follows the sphere like cameraa, 3.5 units above and 10 units behind it.
 */
using UnityEngine;

public class cameraa_3 : cameraa
{
    internal override void LateUpdate()
    {
        t.position = Vector3.Lerp(t.position, new Vector3(tr.position.x, 3.5f + tr.position.y, -10f + tr.position.z), 3f * Time.deltaTime);
    }

}
