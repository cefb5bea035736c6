/*
 * Holds the child-room key. When the player, inside its trigger, starts a touch on openButton, it
 * sets the static k1 to 1 and anahtarAl to true, plays a sound at volume 0.06, and moves itself to
 * (0, 2000, 0). ChildRoomKeyAldin reads anahtarAl.
 */
using UnityEngine;

public class ChildRoomKey : MonoBehaviour {

	public static bool anahtarAl =false;
	public static int k1;
	public AudioClip itemAlma;
	public GUITexture openButton;
	// Use this for initialization
	void Start () {
	
		// Because k1 is static, a key taken earlier while the class stays loaded is still reported
		// as held by anahtarAl.
		if (k1 == 0){
			anahtarAl =false;
		}
		
		if(k1 == 1){
			anahtarAl =true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerStay(Collider other) {
		
		if (other.gameObject.tag == "Player") {
			if (Input.touches.Length > 0){
				for (int iErgin = 0; iErgin < Input.touchCount; iErgin++){
					if (openButton.GetComponent<GUITexture>().HitTest( Input.GetTouch(iErgin).position ) ){
						if (Input.GetTouch(iErgin).phase == TouchPhase.Began) {
							
							k1 =1;
							if (k1 == 1){
								anahtarAl = true;
								AudioSource.PlayClipAtPoint (itemAlma, transform.position ,0.06f);
								
							}
							// Moving the key to y 2000 puts it out of reach, so the trigger cannot
							// fire for it again.
							transform.position = new Vector3(0, 2000f, 0);
							
						}
					}
				}
			}
		}
	}
}
