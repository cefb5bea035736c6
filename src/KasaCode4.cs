/*
 * Steps one digit display through ten positions and exposes a static flag that is true while it
 * sits on its target position. After Start, i is 0 and only sifir is active. Each OnClick raises i
 * by one, plays code1ses at digiCode1's position and the clip named for the digit on
 * digiCode1Animation, and shows one digit object while hiding the other nine. Reaching i == 10
 * shows sifir and resets i to 0, giving a ten-step cycle. digicode1OK is true only after the click
 * that reaches i == 2; KasaCodeKapak combines it with the flags of KasaCode1 to KasaCode3.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class KasaCode4 : MonoBehaviour
{
    /// <summary>
    /// Its Animation component must contain clips "0" to "9"; it is looked up on every click.
    /// </summary>
    public GameObject digiCode1Animation;
    /// <summary>
    /// Between clicks i is 0 to 9, and Start overwrites any Inspector value. If other code sets it
    /// to 10 the next click shows nothing new, and from 11 clicks are refused.
    /// </summary>
    public int i;
    /// <summary>
    /// Clicks are refused while this is true; Start sets it to false.
    /// </summary>
    public bool buttonbool;
    /// <summary>
    /// Static, so all KasaCode4 instances share it and KasaCodeKapak reads it directly.
    /// </summary>
    public static bool digicode1OK;
    public AudioClip code1ses;
    /// <summary>
    /// One digit object per counter value, and digiCode1 as the sound's position. Each must be
    /// assigned, since Start and OnClick use all of them.
    /// </summary>
    public GameObject bir, iki, uc, dort, bes, alti, yedi, sekiz, dokuz, sifir, digiCode1;
    /// <summary>
    /// Brings the display to position 0, with only sifir active and the shared flag false, before
    /// the first click.
    /// </summary>
    void Start()
    {
        digicode1OK=false;
        buttonbool = false;

        i = 0;
        bir.SetActive(false);
        iki.SetActive(false);
        uc.SetActive(false);
        dort.SetActive(false);
        bes.SetActive(false);
        alti.SetActive(false);
        yedi.SetActive(false);
        sekiz.SetActive(false);
        dokuz.SetActive(false);
        sifir.SetActive(true);
    }

    void Update()
    {
        
    }
    /// <summary>
    /// Private, so it runs via a click message sent to this object. Example: two clicks from the
    /// start state give i == 2, show iki and set the flag; a third click moves to 3 and clears it.
    /// </summary>
    void OnClick()
    {
        // i stays at 9 or below between normal clicks, so this bound lets every click through
        // unless buttonbool is set.
        if (i <= 10 && buttonbool == false)
        {
            // After the increment only the branch for the new value matches, as i is changed again
            // only in the last branch.
            i = i + 1;
            if (i == 1)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("1");
                bir.SetActive(true);
                iki.SetActive(false);
                uc.SetActive(false);
                dort.SetActive(false);
                bes.SetActive(false);
                alti.SetActive(false);
                yedi.SetActive(false);
                sekiz.SetActive(false);
                dokuz.SetActive(false);
                sifir.SetActive(false);
                // Positions other than 2 store false, clearing the flag when the display moves on.
                digicode1OK = false;
            }
            // Target position: the only branch here that sets digicode1OK to true.
            if (i == 2)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("2");
                bir.SetActive(false);
                iki.SetActive(true);
                uc.SetActive(false);
                dort.SetActive(false);
                bes.SetActive(false);
                alti.SetActive(false);
                yedi.SetActive(false);
                sekiz.SetActive(false);
                dokuz.SetActive(false);
                sifir.SetActive(false);
                digicode1OK = true;
            }
            if (i == 3)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("3");
                bir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(true);
                dort.SetActive(false);
                bes.SetActive(false);
                alti.SetActive(false);
                yedi.SetActive(false);
                sekiz.SetActive(false);
                dokuz.SetActive(false);
                sifir.SetActive(false);
                digicode1OK = false;
            }
            if (i == 4)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("4");
                bir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(false);
                dort.SetActive(true);
                bes.SetActive(false);
                alti.SetActive(false);
                yedi.SetActive(false);
                sekiz.SetActive(false);
                dokuz.SetActive(false);
                sifir.SetActive(false);
                digicode1OK = false;
            }
            if (i == 5)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("5");
                bir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(false);
                dort.SetActive(false);
                bes.SetActive(true);
                alti.SetActive(false);
                yedi.SetActive(false);
                sekiz.SetActive(false);
                dokuz.SetActive(false);
                sifir.SetActive(false);
                digicode1OK = false;
            }
            if (i == 6)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("6");
                bir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(false);
                dort.SetActive(false);
                bes.SetActive(false);
                alti.SetActive(true);
                yedi.SetActive(false);
                sekiz.SetActive(false);
                dokuz.SetActive(false);
                sifir.SetActive(false);
                digicode1OK = false;
            }
            if (i == 7)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("7");
                bir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(false);
                dort.SetActive(false);
                bes.SetActive(false);
                alti.SetActive(false);
                yedi.SetActive(true);
                sekiz.SetActive(false);
                dokuz.SetActive(false);
                sifir.SetActive(false);
                digicode1OK = false;
            }
            if (i == 8)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("8");
                bir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(false);
                dort.SetActive(false);
                bes.SetActive(false);
                alti.SetActive(false);
                yedi.SetActive(false);
                sekiz.SetActive(true);
                dokuz.SetActive(false);
                sifir.SetActive(false);
                digicode1OK = false;
            }
            if (i == 9)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                digiCode1Animation.GetComponent<Animation>().Play("9");
                bir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(false);
                dort.SetActive(false);
                bes.SetActive(false);
                alti.SetActive(false);
                yedi.SetActive(false);
                sekiz.SetActive(false);
                dokuz.SetActive(true);
                sifir.SetActive(false);
                digicode1OK = false;
            }
            if (i == 10)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                // Position 10 plays clip "0" and shows sifir, matching the state Start creates.
                digiCode1Animation.GetComponent<Animation>().Play("0");
                bir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(false);
                dort.SetActive(false);
                bes.SetActive(false);
                alti.SetActive(false);
                yedi.SetActive(false);
                sekiz.SetActive(false);
                dokuz.SetActive(false);
                sifir.SetActive(true);
                digicode1OK = false;
                // Resetting i after the last comparison stops any other branch from running this
                // click and makes the next click show position 1.
                i = 0;
            }
        }
    }
}
