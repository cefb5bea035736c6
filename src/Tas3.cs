/*
 * The Player can take this object once SandikAcma.kutuacikmi is true, by starting a touch on
 * openButton while inside its trigger. That sets the static anahtarAl and k1, plays itemAlma and
 * parks the object; Start restores anahtarAl from k1.
 */
using UnityEngine;

public class Tas3 : MonoBehaviour {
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

		gameObject.GetComponent<Collider>().isTrigger = false;
	}
	void Update(){
		if (SandikAcma.kutuacikmi == true) {
			gameObject.GetComponent<Collider>().isTrigger = true; 
		}
	}
	void OnTriggerStay(Collider other){
		if(other.gameObject.tag =="Player"){
			if (Input.touches.Length > 0) {
				for(int i1 =0 ; i1<Input.touchCount;i1++){
					if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i1).position)) {
						if (Input.GetTouch(i1).phase == TouchPhase.Began && SandikAcma.kutuacikmi) {
							k1 = 1;
							if (k1 == 1){
								anahtarAl=true;

								AudioSource.PlayClipAtPoint(itemAlma,this.transform.position,0.06f);

							}
							// Parked at y 2000, out of reach, rather than destroyed.
							transform.position = new Vector3(0,2000,0);
						}
					}
				}
			}
		}
	}
}
