/*
 * Spawns the sphere picked by PlayerPrefs "index_sphere" (index 0 when unset), tints three shared
 * materials, then keeps the camera trailing that sphere. Awake must spawn it before Start finds it
 * by the "spheres" tag.
 */
using UnityEngine;

public class cameraa : MonoBehaviour
{
    [SerializeField] internal int pos_z;
    [SerializeField] internal int pos_x;
    [SerializeField] internal GameObject[] spheres;

    internal Transform tr;
    internal Transform t;

    [SerializeField] internal Material[] m;
    [SerializeField] internal Color color_fon;
    [SerializeField] internal Color color_plat;

    internal void Awake()
    {
        Instantiate(spheres[PlayerPrefs.GetInt("index_sphere")], new Vector3(pos_x, 1, pos_z), Quaternion.identity);
    }
    internal void Start()
    {
        m[0].SetColor("_Color", this.color_fon);
        m[1].SetColor("_ec", color_plat);
        m[2].SetColor("_ec", color_plat);
        tr = GameObject.FindWithTag("spheres").GetComponent<Transform>();
        t = transform;
    }
    internal virtual void LateUpdate()
    {
        // Lerping by 3 × deltaTime closes about 5% of the gap each frame at 60 fps.
        t.position = Vector3.Lerp(t.position, new Vector3(tr.position.x, 5f, -12f + tr.position.z), 3f * Time.deltaTime);
    }
}
