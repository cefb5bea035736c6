/*
 * Opens the box a single time. A touch that starts on openButton while a Player-tagged collider is
 * inside the trigger plays open and a sound, then kutuacik stays true.
 */
using UnityEngine;

public class kutu3 : MonoBehaviour {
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
