using UnityEngine;

public class pausse : MonoBehaviour {

    Animator anim;
    Animator pause_empty;

    bool pas = true;
    void Start()
    {
        anim = GameObject.Find("fon_pause").GetComponent<Animator>();
        pause_empty = GameObject.Find("menu_pause").GetComponent<Animator>();
        
        
    }
    /// <summary>
    /// pas is always true, so every click pauses.
    /// </summary>
    void OnMouseDown()
    {
        if (pas==true)
            pause_effect();


    }

    void pause_effect()
    {
        pas = true;
        anim.Play("ui");
        print("go   pauseee");
        // Scaled time stays frozen until Resume or the next level Start sets timeScale back to 1.
        Time.timeScale = 0;
        pause_empty.Play("buttons");
        GetComponent<Animator>().Play("pause_up");
    }


	
}
