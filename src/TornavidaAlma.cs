/*
 * Picks up this object once Wc2KlozetKapak.klozetkapiacikmi is true: while the Player is in its
 * trigger, a touch that begins on openButton sets the static anahtarAl and k1, plays itemAlma and
 * moves the object to y 2000. Start restores anahtarAl from k1.
 */
using UnityEngine;

public class TornavidaAlma : MonoBehaviour {
	public static bool anahtarAl=false;
	public GUITexture openButton;
	public AudioClip itemAlma;
	public static int k1;
	// Use this for initialization
	void Start () { 
		// Solid until Update sees the flag, so no pickup is possible before then.
		gameObject.GetComponent<Collider>().isTrigger = false;
		if (k1 == 0){
			anahtarAl=false;
		}
		if (k1 == 1){
			anahtarAl=true;
		}
	}
	
	void Update(){
		if (Wc2KlozetKapak.klozetkapiacikmi == true) {
			gameObject.GetComponent<Collider>().isTrigger = true; 
		}
	}
 
	void OnTriggerStay(Collider other){
		if(other.gameObject.tag =="Player"){
			if (Input.touches.Length > 0) {
				for(int i1 =0 ; i1<Input.touchCount;i1++){
					if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i1).position)) {
						if (Input.GetTouch(i1).phase == TouchPhase.Began && Wc2KlozetKapak.klozetkapiacikmi) {
							k1 = 1;
							if (k1 == 1){
								anahtarAl=true;

								AudioSource.PlayClipAtPoint(itemAlma,this.transform.position,0.06f);

							}
							transform.position = new Vector3(0,2000,0);
						}
					}
				}
			}
		}
	}
}
