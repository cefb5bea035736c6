/*
 * Cycles a ten-step display on each click, playing a sound and an animation clip and showing
 * exactly one of the ten digit objects. The counter i selects the step and wraps back to 0 after
 * the tenth click. The static digicode1OK is true only while the third object (uc) is shown. Start
 * puts the display in its first state (bir visible, i = 0), and OnClick moves it forward from
 * there.
 */
using UnityEngine;

public class DigiCode4Button : MonoBehaviour {

    /// <summary>
    /// Holds the Animation whose clips are played by name. The clip played is the step after the
    /// one now shown, as (i + 1) % 10 in text form.
    /// </summary>
    public GameObject digiCode1Animation;
    /// <summary>
    /// Click counter. OnClick keeps it between 0 and 9 between calls, because the tenth increment
    /// resets it to 0.
    /// </summary>
    public int i;
    /// <summary>
    /// OnClick only advances while this is false, and Start clears it.
    /// </summary>
    public bool buttonbool;
    /// <summary>
    /// This is static, so every DigiCode4Button instance reads and writes the same flag. A click on
    /// any one of them overwrites it.
    /// </summary>
    public static bool digicode1OK;
    public AudioClip code1ses;


    /// <summary>
    /// The ten display objects from bir to sifir. After n clicks (n from 0 to 9), the (n + 1)-th
    /// one in this list is the only one active.
    /// </summary>
    public GameObject bir;
    public GameObject iki;
    public GameObject uc;
    public GameObject dort;
    public GameObject bes;
    public GameObject alti;
    public GameObject yedi;
    public GameObject sekiz;
    public GameObject dokuz;
    public GameObject sifir;

    public GameObject digiCode1;

	// Use this for initialization
	void Start () {
        // These values match the i == 10 branch, so the starting state and the state after each
        // full cycle are the same.
        digicode1OK = false;
        buttonbool = false;
        i = 0;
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
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    /// <summary>
    /// Has no caller in this code. It runs only when it is invoked by name as a click message.
    /// </summary>
    void OnClick()
    {
        // On entry i is at most 9, so with buttonbool false this test passes. The tenth click is
        // still handled.
        if (i <= 10 && buttonbool == false)
        {
            // The increment comes before the branches, so the first click lands in the i == 1
            // branch. That branch shows iki and plays clip "2".
            i += 1;
            if (i == 1)
            {
                // Each branch plays the same sound at digiCode1's position, so every accepted
                // click is audible.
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
                
                digicode1OK = false;
            }
            if (i == 2)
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
                // This is the only branch that sets the flag to true. For example, after 2 clicks
                // it is true, after 3 it is false again, and after 12 clicks it is true again.
                digicode1OK = true;
            }
            if (i == 3)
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
            if (i == 4)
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
            if (i == 5)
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
            if (i == 6)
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
            if (i == 7)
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
            if (i == 8)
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
            if (i == 9)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                // i == 9 plays clip "0" and shows sifir, the last object in the list. (9 + 1) % 10
                // gives 0.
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
            }
            if (i == 10)
            {
                AudioSource.PlayClipAtPoint(code1ses, digiCode1.gameObject.transform.position);
                // i == 10 plays clip "1" and shows bir again, which restores the state Start set
                // up.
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
                digicode1OK = false;
                // The reset is the last step of the last branch, so no later test fires in this
                // call. The next click then goes to i == 1 again.
                i = 0;
            }

            
        }

    }



}
