/*
 * Plays looping menu music on this object's AudioSource and short interface sounds on the
 * AudioSource of its first child. Each sound effect checks that the PlayerPrefs key "sunete"
 * exists and equals 1, while the music calls check no setting. Start fetches both sources, so no
 * other method may run before it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class audio : MonoBehaviour
{
    [SerializeField] AudioClip[] muzica;
    [SerializeField] AudioClip[] sunete_sis;
    AudioSource auds;
    AudioSource auds0;



    private void Start()
    {
        auds = GetComponent<AudioSource>();
        // Effects use this separate source, so playing one never replaces the music clip on auds.
        auds0 = transform.GetChild(0).GetComponent<AudioSource>();
    }
    internal IEnumerator menu_mus()
    {
        yield return new WaitForSeconds(0.5f);
        auds.volume = 0.7f;
        auds.loop = true;
        auds.clip = muzica[0];
        auds.Play();
    }
    internal IEnumerator volume_menu()
    {
        // Fades out in seven steps 0.05 s apart: 1.0, 0.7, 0.4, 0.1, then three values below zero
        // before i drops under -1.
        for (float i = 1.0f; i >= -1; i -= 0.3f)
        {
            auds.volume = i;
            yield return new WaitForSeconds(0.05f);
        }
    }
    internal void stop_mus()
    {
        auds.clip = null;
        auds.Stop();
    }

    internal void select_on()
    {
        if (PlayerPrefs.HasKey("sunete") && PlayerPrefs.GetInt("sunete") == 1)
        {
            // Unlike the other effects this one leaves auds0.volume as the last effect set it, for
            // example 0.3 after button_meniu.
            auds0.clip = sunete_sis[0];
            auds0.Play();
        }
    }
    internal void deblock()
    {
        if (PlayerPrefs.HasKey("sunete") && PlayerPrefs.GetInt("sunete") == 1)
        {
            auds0.clip = sunete_sis[1];
            auds0.volume = 1f;
            auds0.Play();
        }
    }
    internal void no_select()
    {
        if (PlayerPrefs.HasKey("sunete") && PlayerPrefs.GetInt("sunete") == 1)
        {
            auds0.clip = sunete_sis[2];
            auds0.volume = 1f;
            auds0.Play();
        }
    }
    internal void button_meniu()
    {
        if (PlayerPrefs.HasKey("sunete") && PlayerPrefs.GetInt("sunete") == 1)
        {
            auds0.clip = sunete_sis[3];
            auds0.volume = 0.3f;
            auds0.Play();
        }
    }
    internal void level()
    {
        if (PlayerPrefs.HasKey("sunete") && PlayerPrefs.GetInt("sunete") == 1)
        {
            auds0.clip = sunete_sis[4];
            auds0.volume = 1f;
            auds0.Play();
        }
    }


}
