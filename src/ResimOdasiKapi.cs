/*
 * Opens a door when a touch begins on openButton while the player is inside the trigger, and
 * closes it with a sound when the player leaves. kapiacikmi keeps a second touch from replaying
 * the opening.
 */
using UnityEngine;

public class ResimOdasiKapi : MonoBehaviour {

	public GUITexture openButton;
	public bool kapiacikmi;
	public AudioClip kapiacma;
	public AudioClip kapikapatma;

	// Use this for initialization
	void Start () {
		kapiacikmi = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			
			if (Input.touches.Length > 0) {
				for(int i=0; i<Input.touchCount; i++) {
					if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)) {
						if(Input.GetTouch(i).phase == TouchPhase.Began && kapiacikmi==false) {
				     		AudioSource.PlayClipAtPoint(kapiacma,transform.position,0.5f);
							// CrossFade blends from any closing clip still playing instead of
							// cutting it off.
							GetComponent<Animation>().CrossFade("ouverture");
							kapiacikmi = true;
						}
						
					}
				}
				
			}
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player" && kapiacikmi==true) {
			AudioSource.PlayClipAtPoint(kapikapatma,transform.position,0.5f);
			GetComponent<Animation>().Play("fermeture");
			kapiacikmi=false;
					
		}
		
	}
}
