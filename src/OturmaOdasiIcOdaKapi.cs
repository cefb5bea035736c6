/*
 * Opens this door when a touch begins on openButton while the player is inside, and closes it with
 * its sound when the player leaves. kapiacikmi stops repeated opening and lets the exit close only
 * an open door.
 */
using UnityEngine;

public class OturmaOdasiIcOdaKapi : MonoBehaviour {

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
						if(Input.GetTouch(i).phase == TouchPhase.Began  && !kapiacikmi){
							AudioSource.PlayClipAtPoint(kapiacma,transform.position,0.5f);
							GetComponent<Animation>().CrossFade("open_door");
							kapiacikmi=true;
						}
					}
				}
			}
		}
	}
	
	void OnTriggerExit (Collider other) {

		if (other.gameObject.tag == "Player" ) {
			// Clearing the flag lets the door open again when the player returns.
			if (kapiacikmi)
			{
				AudioSource.PlayClipAtPoint(kapikapatma,transform.position,0.5f);
				GetComponent<Animation>().Play("close_door");
				kapiacikmi = false;
			}
		}
	}
}
