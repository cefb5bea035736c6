/*
 * Holds the balcony key. When the player, inside its trigger, starts a touch on openButton, it
 * sets the static k1 to 1 and anahtarAl to true, plays a quiet sound at volume 0.06, and moves
 * itself to (0, 2000, 0). BalkonKapi and BalconyKeyAldinLabel read anahtarAl.
 */
using UnityEngine;

public class BalkonKapiKey : MonoBehaviour {
	public GUITexture openButton;
	public static bool anahtarAl =false;
	public static int k1;
	public AudioClip itemAlma;
	// Use this for initialization
	void Start () {
		
		// k1 is static, so it keeps its value when this component is created again, and Start
		// restores anahtarAl from it.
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
							
							// Moving the key to y 2000 takes it out of the player's reach, so it
							// cannot be picked up again.
							transform.position = new Vector3(0, 2000f, 0);
							
						}
					}
				}
			}
		}
	}
}
