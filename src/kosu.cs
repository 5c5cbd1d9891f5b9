/*
 * Drives a blinking UI button: a coroutine swaps its Image between two sprites every half second,
 * and Start sets its label in Turkish or English from the saved "dil" preference, leaving it
 * unchanged for other values. Jump buttons write zt, and buttons that are neither jump nor second
 * write zs. A button flagged ikincimi is made non-interactable, with skillinki faded to half
 * alpha, while the saved "skill" value is below 200.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class kosu : MonoBehaviour
{
    public GameObject skillinki;
    public Sprite s;
    public Sprite ss;
    public Text zs;
    public Text zt;
    public bool ikincimi;
    public bool ziplami;
    /// <summary>
    /// Blink phase: 1 means the next swap shows ss, and 2 means it restores s.
    /// </summary>
    int i=1;
    // Start is called before the first frame update
    void Start()
    {
        // Takes the sprite shown at start as the first blink frame, replacing any value assigned
        // to s beforehand.
        s = GetComponent<Image>().sprite;
        StartCoroutine("yanipson");
        if (ziplami) 
        {
            if (PlayerPrefs.GetInt("dil")==1)
            {
                zt.text="Zıpla";
            }
            if (PlayerPrefs.GetInt("dil")==2)
            {
                zt.text="Jump";
            }
        }
        else 
        {
            if (ikincimi==false) 
            {
                if (PlayerPrefs.GetInt("dil")==1)
                {
                    zs.text="Koş";
                }
                if (PlayerPrefs.GetInt("dil")==2)
                {
                    zs.text="Run";
                }
            }
            if (ikincimi==true && PlayerPrefs.GetInt("skill")<200)
            {
                GetComponent<Button>().interactable=false;
                Color renk=skillinki.GetComponent<Image>().color;
                renk.a=0.5f;
                skillinki.GetComponent<Image>().color=renk;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Rechecked every frame, so a skill value that falls below 200 after Start also disables
        // the button.
        if (ikincimi==true && PlayerPrefs.GetInt("skill")<200)
        {
            GetComponent<Button>().interactable=false;
            Color renk=skillinki.GetComponent<Image>().color;
            renk.a=0.5f;
            skillinki.GetComponent<Image>().color=renk;
        }
    }
    IEnumerator yanipson () 
    {
        yield return new WaitForSeconds(0.5f);
        switch(i) 
        {
            case(1):
                GetComponent<Image>().sprite=ss;
                i=2;
                break;
            case(2):
                GetComponent<Image>().sprite=s;
                i=1;
                break;
        }
        // Restarting itself on each pass keeps the half-second swap repeating.
        StartCoroutine("yanipson");
    }
}
