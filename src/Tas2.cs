/*
 * Lets the Player take this object once SalonYildizKutu.kutuacikmi is true, by starting a touch on
 * openButton while inside its trigger. That sets the static anahtarAl, plays itemAlma and moves
 * the object away; Start rebuilds anahtarAl from the static k1.
 */
using UnityEngine;

public class Tas2 : MonoBehaviour {
	public static bool anahtarAl=false;
	public GUITexture openButton;
	public static int k1;
	public AudioClip itemAlma;
	void Start(){
		if (k1 == 0){
			anahtarAl=false;
		}
		if (k1 == 1){
			anahtarAl=true;
		}


		// Solid until Update sees the flag, so OnTriggerStay cannot fire before then.
		gameObject.GetComponent<Collider>().isTrigger = false;
	}
	void Update(){
		if (SalonYildizKutu.kutuacikmi == true) {
			gameObject.GetComponent<Collider>().isTrigger = true; 
		}
	}
	void OnTriggerStay(Collider other){
		if(other.gameObject.tag =="Player"){
			if (Input.touches.Length > 0) {
				for(int i1 =0 ; i1<Input.touchCount;i1++){
					if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i1).position)) {
						if (Input.GetTouch(i1).phase == TouchPhase.Began && SalonYildizKutu.kutuacikmi) {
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
