/*
 * Makes the player sphere jump by applying forces to its Rigidbody and playing a jump sound when
 * the sunete preference is 1. Start caches the sphere's Rigidbody and AudioSource and the
 * audio_lev on audio_game(Clone) in static fields, so the static jump methods can be called from
 * other classes but fail until some instance has started. Clicks raycast from the main camera to
 * choose the jump, and every jump except Jump_20 requires the shared jump flag to be true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class scene_1 : MonoBehaviour
{
    static Rigidbody rb;
    /// <summary>
    /// Gate for every jump except Jump_20; the sideways and level 19 jumps clear it, while Jump
    /// leaves it set.
    /// </summary>
    internal static bool jump=false;
    static Vector3 ang = new Vector3(0, 17f, 6f);
    static AudioSource aud_sphere;
    static audio_lev audio_l;

    void Start()
    {
        rb = GameObject.FindWithTag("spheres").GetComponent<Rigidbody>();
        aud_sphere = GameObject.FindWithTag("spheres").GetComponent<AudioSource>();
        audio_l = GameObject.Find("audio_game(Clone)").GetComponent<audio_lev>();

    }
    private void OnMouseDown()
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            // Respawn hits do nothing, level_19_trig hits get the one-shot jump, and any other
            // collider gets the plain jump.
            switch (hit.collider.gameObject.tag)
            {
                case "Respawn":
                    break;

                case "level_19_trig":
                    Jump_19(hit.collider);
                    break;

                
                default:
                    Jump();
                    break;
            }
        }
    }
    internal static void Jump()
    {
        if (scene_1.jump)
        {
             rb.AddForce(ang); 
             if (PlayerPrefs.GetInt("sunete") == 1)
             {
                 aud_sphere.clip = audio_l.spher_jump;
                 aud_sphere.volume = .12f;
                 aud_sphere.Play();
             }
        }
        
    }

    internal static IEnumerator Jump_left()
    {
        if (scene_1.jump)
        {
            // The flag is tested before this wait and cleared after it, then a push of 6 to the
            // left and 17 up is applied.
            yield return new WaitForEndOfFrame();
            scene_1.jump=false;
            rb.AddForce(-6, 17f, 0);
            if (PlayerPrefs.GetInt("sunete") == 1)
            {
                aud_sphere.clip = audio_l.spher_jump;
                aud_sphere.volume = .11f;
                aud_sphere.Play();
            }
        }
    }

    internal static IEnumerator Jump_right()
    {
        if (scene_1.jump)
        {
            yield return new WaitForEndOfFrame();
            scene_1.jump=false;
            rb.AddForce(6, 17f, 0);
            if (PlayerPrefs.GetInt("sunete") == 1)
            {
                aud_sphere.clip = audio_l.spher_jump;
                aud_sphere.volume = .11f;
                aud_sphere.Play();
            }
        }
    }

    internal static void Jump_19(Collider co)
    {
        if (scene_1.jump)
        {
            rb.AddForce(ang);
            scene_1.jump = false;
            // Disabling the clicked trigger's box collider keeps the raycast from hitting it
            // again.
            co.gameObject.GetComponent<BoxCollider>().enabled = false;
            if (PlayerPrefs.GetInt("sunete") == 1)
            {
                aud_sphere.clip = audio_l.spher_jump;
                aud_sphere.volume = .11f;
                aud_sphere.Play();
            }
        }
    }
    internal static void Jump_20()
    {
        rb.AddForce(0, 8f, 3f);
        if (PlayerPrefs.GetInt("sunete") == 1)
        {
            aud_sphere.clip = audio_l.spher_jump;
            aud_sphere.volume = .11f;
            aud_sphere.Play();
        }
    }

}
