/*
 * Shows a running total as "Epello: N". AddEpello adds to the total, plays the "add ep" animation,
 * and widens and shifts the fon_eppelo background image to fit the number of digits.
 */
using UnityEngine;
using UnityEngine.UI;
public class epello : MonoBehaviour
{
    private Text ep;
    private string epl = "Epello: ";
    private int total_score;
    private int kkkkk;
    private Animator anim;
    private Transform img_fon_size;
    private void Awake()
    {
        ep = GetComponent<Text>();
        anim = GetComponent<Animator>();
        // GameObject.Find returns null when nothing has that name, so Awake throws unless
        // fon_eppelo exists.
        img_fon_size = GameObject.Find("fon_eppelo").GetComponent<Transform>();
    }
    public void AddEpello(int epell)
    {
        print(epell);
        anim.Play("add ep");
        total_score += epell;
        // The five ranges are: below 10 (including negatives), 10–999, 1000–9999, 10000–99999, and
        // 100000 or more. Two- and three-digit totals share one size. For example, a total of 250
        // gives scale x 3.3 at local x 24.6.
        if(total_score < 10)
        {
            img_fon_size.localScale = new Vector3(2.8f, 3f, 2f);
            img_fon_size.localPosition = new Vector3(9, -20, 0);
        }
        if ( total_score >= 10 && total_score < 1000 )
        {
            img_fon_size.localScale = new Vector3(3.3f, 3f, 2f);
            img_fon_size.localPosition = new Vector3(24.6f, -20, 0);
        }
        if ( total_score >= 1000 && total_score <= 9999 )
        {
            img_fon_size.localScale = new Vector3(3.9f, 3f, 2f);
            img_fon_size.localPosition = new Vector3(29.46f, -20, 0);
        }
        if ( total_score >= 10000 && total_score <= 99999 )
        {
            img_fon_size.localScale = new Vector3(4f, 3f, 2f);
            img_fon_size.localPosition = new Vector3(37, -20, 0);
        }
        if ( total_score >= 100000 )
        {
            img_fon_size.localScale = new Vector3(4.1f, 3f, 2f);
            img_fon_size.localPosition = new Vector3(43, -20, 0);
        }
        // The text is rebuilt from the prefix on every call, for example "Epello: 250".
        ep.text = epl + total_score.ToString();
    }
}
