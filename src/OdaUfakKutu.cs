/*
 * Opens this box once. While the player is inside, a touch that begins on openButton plays the
 * open animation and sound, and kutuacik, cleared in Start, then blocks any repeat.
 */
using UnityEngine;

public class OdaUfakKutu : MonoBehaviour {

	public AudioClip kutuses;
	public GUITexture openButton;
	public bool kutuacik;
	
	
	// Use this for initialization
	void Start () {
		kutuacik= false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerStay(Collider other){
		
		if (other.gameObject.tag == "Player"){
			if(Input.touches.Length > 0){
				for(int i=0;i<Input.touchCount;i++){
					if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
						if(Input.GetTouch(i).phase == TouchPhase.Began  && !kutuacik){
							kutuacik=true;
							GetComponent<Animation>().Play("open");
							AudioSource.PlayClipAtPoint(kutuses,transform.position);
						}
					}
				}
			}
		}
	}
}
