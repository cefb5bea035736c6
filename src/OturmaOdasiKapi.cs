/*
 * Opens this door once per visit. A touch that begins on openButton while the player is inside
 * plays the open animation and sound. Leaving the trigger plays the closing animation and sound
 * and resets kapiacikmi.
 */
using UnityEngine;

public class OturmaOdasiKapi : MonoBehaviour {

	public GUITexture openButton;
	public bool kapiacikmi;
	public AudioClip kapiacma;
	public AudioClip kapikapatma;
	
	
	// Use this for initialization
	void Start () {
		kapiacikmi= false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerStay(Collider other){
		
		if (other.gameObject.tag == "Player"){
			if(Input.touches.Length > 0){
				for(int i=0;i<Input.touchCount;i++){
					if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
						if(Input.GetTouch(i).phase == TouchPhase.Began  && !kapiacikmi ){
							AudioSource.PlayClipAtPoint(kapiacma,transform.position,0.5f);
							GetComponent<Animation>().CrossFade("ouverture");
							kapiacikmi= true;
						}
					}
				}
			}
		}
	}
	
	void OnTriggerExit (Collider other) {
		// Checking kapiacikmi here keeps an exit past a closed door from playing the close
		// animation.
		if (other.gameObject.tag == "Player" && kapiacikmi) {
			AudioSource.PlayClipAtPoint(kapikapatma,transform.position,0.5f);
			GetComponent<Animation>().Play("fermeture");
			kapiacikmi = false;
		}
	}
}
