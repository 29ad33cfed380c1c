/*
 * Each frame orbits the object around the world vertical axis at 100 degrees per second while
 * moving it 20 units per second against its forward direction.
 */
using UnityEngine;

public class rot_part_bonus : MonoBehaviour
{
    Transform tr;
    private void Start()
    {
        tr = transform;
    }
    private void Update()
    {
        tr.RotateAround(Vector3.zero, Vector3.up, 100 * Time.deltaTime);
        tr.Translate(-tr.forward * Time.deltaTime * 20, Space.World);
    }
}
