/*
 * Moves this object every frame at `speed` units per second toward x = -10 or x = 10, chosen at
 * random on start, keeping its current y and its starting z cut to a whole number.
 */
using UnityEngine;

public class move : MonoBehaviour {
    Transform tr;
    [SerializeField]
    internal byte speed;
    short target_z;
    internal sbyte target_x;

    void Start() {
        tr = transform;
        target_z = (short)tr.position.z ;
       
        sbyte[] target_x_v = new sbyte[] { -10,10};
        target_x = target_x_v[Random.Range(0, 2)];
    }

    // Update is called once per frame
    void Update()
    {
        tr.position=Vector3.MoveTowards(tr.position, new Vector3(target_x, tr.position.y, target_z), (speed*Time.deltaTime));
    }
}
