/*
 * Holds a key that the player picks up by touching openButton while inside its trigger. The
 * collider stays solid until SalonBarKapak reports both bargizlikapak and codedogru as true.
 * Picking up the key sets the static k1 to 1 and anahtarAl to true, plays a sound and moves the
 * key to (0, 2000, 0).
 */
using UnityEngine;

public class AltkatKey : MonoBehaviour {
	public GUITexture openButton;
	public static bool anahtarAl =false;
	public static int k1;
	public AudioClip itemAlma;
	// Use this for initialization
	void Start () {
		LoadProgress ();
		// anahtarAl is set from the static k1, which keeps its value as long as the class is
		// loaded.
		if (k1 == 0){
			anahtarAl =false;
		}
		
		if(k1 == 1){
			anahtarAl =true;
		}
		// A solid collider means OnTriggerStay cannot fire, so the key cannot be taken yet.
		gameObject.GetComponent<Collider> ().isTrigger = false;
	}

	// Update is called once per frame
	void Update () {
		LoadProgress ();
		if (SalonBarKapak.bargizlikapak == true && SalonBarKapak.codedogru == true) {
			gameObject.GetComponent<Collider> ().isTrigger = true;
		}
	}
	
	void OnTriggerStay(Collider other) {
		
		if (other.gameObject.tag == "Player") {
			// Each touch that begins on openButton counts as a pickup. The key then moves away, so
			// the player leaves its trigger.
			if (Input.touches.Length > 0){
				for (int iErgin = 0; iErgin < Input.touchCount; iErgin++){
					if (openButton.GetComponent<GUITexture>().HitTest( Input.GetTouch(iErgin).position ) ){
						if (Input.GetTouch(iErgin).phase == TouchPhase.Began) {
							
							k1 =1;
							if (k1 == 1){
								anahtarAl = true;
								AudioSource.PlayClipAtPoint (itemAlma, transform.position ,0.06f);
								
							}
							
							transform.position = new Vector3(0, 2000f, 0);
							
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Writes k1 and the key's current height to PlayerPrefs under fixed keys.
	/// </summary>
	void SaveProgress()
	{
		PlayerPrefs.SetInt ("salonkapiKey",k1);
		PlayerPrefs.SetFloat ("anahtary",transform.position.y);
		
	}
	
	void LoadProgress()
	{
		
		PlayerPrefs.GetInt ("salonkapiKey");
		PlayerPrefs.GetFloat ("anahtary");
		
	
	}
}
