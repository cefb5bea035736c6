/*
 * Opens a box once. While a Player-tagged collider stays in the trigger, a touch that begins on
 * openButton plays the open animation and a sound, and kutuacik then blocks repeats.
 */
using UnityEngine;

public class kutu2 : MonoBehaviour {
	public AudioClip kutuses;
	public GUITexture openButton;
	public bool kutuacik;


	void Start () {
		kutuacik = false;
	}

	void Update () {
	}

	void OnTriggerStay (Collider other) {
		if (other.gameObject.tag == "Player") {
			if(Input.touches.Length > 0){
			for(int i = 0; i < Input.touchCount; i++){
				if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Began && !kutuacik)
							{
						  kutuacik = true;
						  GetComponent<Animation>().Play("open");
			AudioSource.PlayClipAtPoint(kutuses,transform.position);
   
							}
						}
					}
				}
			}
		}

	}
