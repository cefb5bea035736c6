/*
 * Opens this lid once. A touch that begins on openButton while the player is inside plays the open
 * animation and sound and sets the static kapakacik. Start clears kapakacik, and once set it
 * blocks any further opening.
 */
using UnityEngine;

public class OdaKomodinKapak : MonoBehaviour {
	public AudioClip komodinkapakses;
	public GUITexture openButton;
	public static bool kapakacik;

	// Use this for initialization
	void Start () {
		kapakacik = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
		void OnTriggerStay(Collider other){
		
		if (other.gameObject.tag == "Player"){
			if(Input.touches.Length > 0)
			{
				for(int i=0;i<Input.touchCount;i++){
					if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
						if(Input.GetTouch(i).phase == TouchPhase.Began && !kapakacik){
							GetComponent<Animation>().Play("open");			
							AudioSource.PlayClipAtPoint(komodinkapakses,transform.position);
							kapakacik= true;
						}
					}
				}
			}
		}
	}
}
