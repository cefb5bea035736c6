/*
 * Controls a panel with a cover. When the player is in the trigger and has
 * TornavidaAlma.anahtarAl, a began-touch on openButton opens the cover (the first time) and shows
 * panoUI. Without it, a hint label appears. Update watches six static digicode1OK flags, and when
 * all are true it hides the panel, opens gizlikapi and plays a sound. The sifregir latch makes
 * that happen once and also stops further panel opening.
 */
using UnityEngine;

public class ElektrikPanosu : MonoBehaviour {

    public GUITexture openButton;
    public AudioClip kapakses;
    public AudioClip dugmeses;

    public static bool kapakacildi;
    public static bool sifregir;
    public GameObject panoUI;
    public UISprite panoUIacil;

    public GameObject tornavidabul;
    public UILabel tornavidaLabel;
    public bool labelcikmasin;

    public GameObject gizlikapi;
    public AudioClip taskapises;

    // Use this for initialization
    void Start () {
        tornavidabul.SetActive(false);
        panoUI.SetActive(false);
        kapakacildi = false;
        labelcikmasin = false;
        sifregir = false;

    }
	
	// Update is called once per frame
	void Update () {
        // All six flags must be true on the same frame. The sifregir check makes this block run
        // only once after Start.
        if (pano11.digicode1OK == true
            && pano12.digicode1OK == true
            && pano21.digicode1OK == true
            && pano22.digicode1OK == true
            && pano31.digicode1OK == true
            && pano32.digicode1OK == true
            && sifregir == false)
        {
            
            sifregir = true;
            panoUI.SetActive(false);
            gizlikapi.GetComponent<Animation>().Play("ouverture");
            AudioSource.PlayClipAtPoint(taskapises, transform.position);




        }
	}

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            if (Input.touches.Length <= 0)
            {
                return;
            }
            for (int a = 0; a < Input.touchCount; a++)
            {
                if ((openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position)))
                {
                    // Three conditions must all hold: the touch has just begun,
                    // TornavidaAlma.anahtarAl is set, and the code is not yet solved.
                    if (Input.GetTouch(a).phase == TouchPhase.Began && TornavidaAlma.anahtarAl == true && sifregir == false)
                    {
                        if (kapakacildi == false)
                        {
                            
                           

                            GetComponent<Animation>().Play("devvisser");
                            // The speed is set right after Play, so the "devvisser" clip runs at
                            // 1.5 times normal speed.
                            GetComponent<Animation>()["devvisser"].speed = 1.5f;
                            AudioSource.PlayClipAtPoint(kapakses, transform.position);
                           
                            
                            kapakacildi = true;
                        }
                        // This is a separate if, not an else. On the first touch the flag set just
                        // above makes the panel show at once, and on later touches the panel
                        // simply reopens.
                        if (kapakacildi == true)
                        {
                            panoUI.SetActive(true);
                        }



                    }

                    
                    // This sits outside the Began test, so any touch phase on the button can show
                    // the hint. labelcikmasin limits it to once per stay in the trigger.
                    if (TornavidaAlma.anahtarAl == false && labelcikmasin == false && kapakacildi == false)
                    {

                        tornavidabul.SetActive(true);                        
                        labelcikmasin = true;
                        
                    }
                }
            }



            
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {


            panoUI.SetActive(false);
            // Clearing the flag on exit lets the hint show again on the next visit.
            labelcikmasin = false;
            tornavidabul.SetActive(false);



        }
    }





}
