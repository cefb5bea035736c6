/*
 * Plays the open animation and sound once, when a touch begins on openButton while a Player-tagged
 * collider stays inside the trigger; kutuacik then blocks repeats.
 */
using UnityEngine;

public class kutu4 : MonoBehaviour {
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
