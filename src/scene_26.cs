/*
 * Gives five level_26 objects random colours from cos at start, and slows the assigned animator
 * while the mouse drags this object, speeding it back up on release.
 */
using UnityEngine;

public class scene_26 : MonoBehaviour
{
    [SerializeField] Animator a;
    [SerializeField] Color[] cos;
    // Start is called before the first frame update
    void Start()
    {
        // Each object draws its colour independently, so repeats are possible; cos must not be
        // empty, since Random.Range(0, 0) returns 0 and indexing an empty array throws.
        GameObject.Find("level_26").GetComponent<MeshRenderer>().material.SetColor("_Color", cos[Random.Range(0, cos.Length)]);
        GameObject.Find("level_26 (1)").GetComponent<MeshRenderer>().material.SetColor("_Color", cos[Random.Range(0, cos.Length)]);
        GameObject.Find("level_26 (2)").GetComponent<MeshRenderer>().material.SetColor("_Color", cos[Random.Range(0, cos.Length)]);
        GameObject.Find("level_26 (3)").GetComponent<MeshRenderer>().material.SetColor("_Color", cos[Random.Range(0, cos.Length)]);
        GameObject.Find("level_26 (4)").GetComponent<MeshRenderer>().material.SetColor("_Color", cos[Random.Range(0, cos.Length)]);
    }

    private void OnMouseDrag()
    {
        a.speed = 0.5f;
    }
    private void OnMouseUp()
    {
        a.speed = 3.7f;
    }
}
