/*
 * Prints a marker to the console when the object starts; Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;


public class ghfnfhdester : MonoBehaviour {

    
    void Start () {


        print("000000");
        
    } 
	
	
	void Update () {
		
	}
    
    
}
