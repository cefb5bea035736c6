/*
 * Runs the dusty code box. With the brush from WcAynaFircaAl, a touch on openButton inside the
 * trigger wipes the dust once and opens the four-digit code panel. While the panel is up, Update
 * watches the four DigiCode buttons; when all report OK it plays the lid animation, sets static
 * kapakAcildi for ResimOdaCodeBoxKey and closes the panel for good. Without the brush, a touch
 * shows a find-the-brush hint, and leaving hides both panels.
 */
using UnityEngine;

public class ResimOdasiDigiCode : MonoBehaviour {

	public GameObject toz;
	public bool temizlik;

	public GameObject boxkapak;
	public AudioClip kapakses;
	public static bool kapakAcildi;
	public AudioClip fircabulses;
	public AudioClip fircalamases;

	public GameObject digi1UI;
	public UISprite digi1Scroll;

	public GameObject fircabul;
	public UILabel fircaBulLabel;

	public GUITexture openButton;

	/// <summary>
	/// True while the code panel is open; leaving the trigger clears it, so a new touch is needed
	/// to reopen the panel.
	/// </summary>
	private bool dondurme;
	/// <summary>
	/// Set once the code is solved, so the panel never opens again.
	/// </summary>
	private bool digiCodeKapat;

	// Use this for initialization
	void Start () {
		fircabul.SetActive (false);
		digi1UI.SetActive (false);
		dondurme = false;
		kapakAcildi = false;
		temizlik = false;
		digiCodeKapat = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (digiCodeKapat == false) {
				if(kapakAcildi==false)
				{
				if(dondurme==true){
				if(DigiCode1Button.digicode1OK==true && DigiCode2Button.digicode1OK==true && DigiCode3Button.digicode1OK==true && DigiCode4Button.digicode1OK==true)
				{
					AudioSource.PlayClipAtPoint(kapakses,boxkapak.gameObject.transform.position);
					boxkapak.gameObject.GetComponent<Animation>().Play("opening");
					kapakAcildi=true;
					digiCodeKapat=true;
					digi1UI.SetActive(false);
						
						
				}
				}
				}
		}
	}


	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			
			if (Input.touches.Length > 0) {
				for(int i=0; i<Input.touchCount; i++) {
					if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)) {
						if(Input.GetTouch(i).phase == TouchPhase.Began && WcAynaFircaAl.anahtarAl==true && dondurme==false) {
							if(temizlik == false)
					    	{
							GetComponent<Animation>().Play("Take 001");
						    GetComponent<Animation>()["Take 001"].speed=2f;
							AudioSource.PlayClipAtPoint(fircalamases,transform.position);
							toz.gameObject.SetActive(false);		
							temizlik=true;
						    }
							// Runs in the same touch right after cleaning, so the first tap both
							// wipes the dust and opens the panel.
							if(temizlik==true && digiCodeKapat==false)
							{
							digi1UI.SetActive(true);
							dondurme=true;
						    }
						}
						if(Input.GetTouch(i).phase == TouchPhase.Began && WcAynaFircaAl.anahtarAl==false) {
							fircabul.SetActive(true);
							AudioSource.PlayClipAtPoint(fircabulses,transform.position);
						}
						
					}
				}
				
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			digi1UI.SetActive(false);
			fircabul.SetActive(false);
			dondurme = false;

		}

	}

	

}
