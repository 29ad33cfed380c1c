using UnityEngine;

public class pause : MonoBehaviour
{
    public float time;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        Time.timeScale = time;
    }
}
