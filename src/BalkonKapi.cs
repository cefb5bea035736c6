/*
 * Opens the balcony door when the player, inside the trigger, starts a touch on openButton while
 * holding the balcony key. Without the key, the same touch shows the locked label and plays a
 * locked sound. Leaving the trigger closes an open door with its sound and animation and hides the
 * label. The static kapiacikmi records whether the door is open.
 */
using UnityEngine;

public class BalkonKapi : MonoBehaviour {
	
	public UILabel balkonKapi;
	public GameObject balkonKapiLabel;
	public AudioClip kapiacilma,kapikapanma,kapikilitli;
	public GUITexture openButton;
	public static bool kapiacikmi;
	// Use this for initialization
	void Start () {
		kapiacikmi = false;
		balkonKapiLabel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player") {
			
			if (Input.touches.Length > 0){
				for (int iErgin = 0; iErgin < Input.touchCount; iErgin++){
					if (openButton.GetComponent<GUITexture>().HitTest( Input.GetTouch(iErgin).position ) ){
						// The open branch also requires kapiacikmi to be false, so repeated
						// touches do not replay the opening.
						if (Input.GetTouch(iErgin).phase == TouchPhase.Began && BalkonKapiKey.anahtarAl == true && kapiacikmi == false) {
							AudioSource.PlayClipAtPoint(kapiacilma,transform.position,0.5f);
							GetComponent<Animation>().Play("ouverture");
							kapiacikmi =true;
						}
						
						// This check is the opposite case of the one above for anahtarAl, so one
						// touch triggers only one of the two.
						if(Input.GetTouch(iErgin).phase == TouchPhase.Began && BalkonKapiKey.anahtarAl == false){
							balkonKapiLabel.SetActive(true);
							AudioSource.PlayClipAtPoint (kapikilitli,transform.position,0.5f);
						}
					}
				}
			}
			
		}
	}

	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			if(kapiacikmi){
				AudioSource.PlayClipAtPoint(kapikapanma,transform.position,0.5f);
				GetComponent<Animation>().Play("fermeture");
				kapiacikmi = false;
			}
			balkonKapiLabel.SetActive(false);
			
		}
	}
}
