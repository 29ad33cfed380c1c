using UnityEngine;

public class manager : MonoBehaviour
{
    public float posinst;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
