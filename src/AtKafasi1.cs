/*
 * Opens the at1UI panel when the player, inside the trigger, starts a touch on openButton, as long
 * as the puzzle is not yet solved. Update checks every frame for all four At*OK flags together
 * with SalonBarKapak.codedogru. When they all hold, it hides the panel and sets codeDogru, which
 * stops the panel from opening again. Leaving the trigger hides the panel and allows it to open
 * again.
 */
using UnityEngine;

public class AtKafasi1 : MonoBehaviour {

	public GameObject at1UI;
	public UISprite at1Scroll;
	public GUITexture openButton;
	/// <summary>
	/// Set when the panel opens and cleared on exit, so the panel opens at most once each time the
	/// player is inside the trigger.
	/// </summary>
	private bool dondurme;
	public bool codeDogru;
	// Use this for initialization
	void Start () {
		at1UI.SetActive (false);
		dondurme = false;
		codeDogru = false;
	}
	
	// Update is called once per frame
	void Update () {
	if (At1Button.at1OK && At2Button.at2OK && At3Button.at3OK && At4Button.at4OK && SalonBarKapak.codedogru) {
			at1UI.SetActive(false);
			// Once set, codeDogru is never cleared in this class, so the panel stays closed for
			// the rest of the scene.
			codeDogru =true;
		}
	}

	void OnTriggerStay(Collider other) {
		
		if (other.gameObject.tag == "Player") {
			if (Input.touches.Length > 0){
				for (int iErgin = 0; iErgin < Input.touchCount; iErgin++){
					if (openButton.GetComponent<GUITexture>().HitTest( Input.GetTouch(iErgin).position ) ){
						if (Input.GetTouch(iErgin).phase == TouchPhase.Began && dondurme == false && SalonBarKapak.codedogru == false && codeDogru == false) {
							at1UI.SetActive(true);
							dondurme =true;
						}
					}
				}
			}
		}
		
		
		
		
	}
	
	void OnTriggerExit (Collider other) {
		
		if (other.gameObject.tag == "Player") {
			at1UI.SetActive(false);
			dondurme = false;
		}
	
	}
}
