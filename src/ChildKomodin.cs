/*
 * Opens the chest's lid once when the player, inside its trigger, starts a touch on openButton. It
 * plays the "open" animation and a sound, and sets the static kapakacik so the lid does not open
 * again. Start resets kapakacik to false.
 */
using UnityEngine;

public class ChildKomodin : MonoBehaviour {

	public static bool kapakacik;
	public AudioClip komodinkapakses;
	public GUITexture openButton;
	// Use this for initialization
	void Start () {
		kapakacik = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player") {
			if (Input.touches.Length > 0){
				for (int iErgin = 0; iErgin < Input.touchCount; iErgin++){
					if (openButton.GetComponent<GUITexture>().HitTest( Input.GetTouch(iErgin).position ) ){
						// kapakacik blocks later touches, so the animation and sound play only
						// once for each scene start.
						if (Input.GetTouch(iErgin).phase == TouchPhase.Began && kapakacik == false) {
							GetComponent<Animation>().Play("open");
							AudioSource.PlayClipAtPoint(komodinkapakses,transform.position);
							kapakacik = true;
						}
					}
				}
			}
		}
	}

}
