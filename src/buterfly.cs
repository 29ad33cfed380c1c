/*
 * Drives the bloom effect on the Camera_UI camera from this object's intensity field every frame,
 * then switches the bloom off once the animator state playing at Start has run its length.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;


public class buterfly : MonoBehaviour
{
    [SerializeField] Material buter;
    BloomOptimized blum;
    [SerializeField] float intensity = 1.5f;
    // Start is called before the first frame update
    void Start()
    {
        blum = GameObject.Find("Camera_UI").GetComponent<Camera>().GetComponent<BloomOptimized>();
        StartCoroutine("blum_off");
    }

    // Update is called once per frame
    void Update()
    {
        blum.intensity = intensity;
    }

    IEnumerator blum_off()
    {
        yield return new WaitForSeconds(gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length);
        blum.enabled = false;
    }
}
