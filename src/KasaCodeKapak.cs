/*
 * Plays an opening animation on this object once all four digit displays report their targets, and
 * handles the touch that brings up the code panel. Each frame, Update polls the static flags of
 * KasaCode1 to KasaCode4. On the first frame all four are true, it plays kapakses and "open",
 * hides digi1UI, and sets kapakAcildi and digiCodeKapat so this happens only once.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class KasaCodeKapak : MonoBehaviour
{
    public AudioClip kapakses;
    public static bool kapakAcildi;
    public GameObject digi1UI;
    public UISprite digi1Scroll;
    public GUITexture openButton;
    bool dondurme;
    public static bool digiCodeKapat;

    public GameObject tasaldin;
    public UILabel tasaldinlabel;

    public bool labelcikmasin;
    void Start()
    {
        digi1UI.SetActive(false);
        dondurme = false;

        kapakAcildi = false;
        digiCodeKapat = false;

        labelcikmasin = false;

       
        tasaldin.SetActive(false);

    }

    void Update()
    {
        if (digiCodeKapat == false && kapakAcildi == false && KasaCode1.digicode1OK == true && KasaCode2.digicode1OK == true
        && KasaCode3.digicode1OK == true && KasaCode4.digicode1OK == true)
        {
            AudioSource.PlayClipAtPoint(kapakses, this.transform.position);
            GetComponent<Animation>().Play("open");
            digi1UI.SetActive(false);
            kapakAcildi = true;
            digiCodeKapat=true;
        }
        // tasaldin is shown at most once, because labelcikmasin stays true afterwards; that flag
        // also keeps OnTriggerStay from reopening the panel.
        if(Tas1.anahtarAl==true && labelcikmasin==false && kapakAcildi==true){
            tasaldin.SetActive(true);
            labelcikmasin=true;
        }
        
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (Input.touches.Length > 0)
            {
                for (int a = 0; a < Input.touchCount; ++a)
                {
                    if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position))
                    {
                        // dondurme prevents repeated activation while the player stays inside;
                        // OnTriggerExit clears it.
                        if (Input.GetTouch(a).phase == TouchPhase.Began && dondurme == false && labelcikmasin==false
                        && digiCodeKapat==false && kapakAcildi==false)
                        {
                              
                            digi1UI.SetActive(true);
                            dondurme = true;
                        }
                    }
                }
            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            digi1UI.SetActive(false);
            // labelcikmasin is left true here, so tasaldin does not return when the player enters
            // again.
            tasaldin.SetActive(false);
            dondurme = false;
        }
    }
}
