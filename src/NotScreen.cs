/*
 * Shows the note panel NotSetActive when a touch begins on openButton while the player is inside
 * the trigger, and hides it when the player leaves; the panel starts hidden.
 */
using UnityEngine;

public class NotScreen : MonoBehaviour {
	public GUITexture openButton;
	public UISprite Notlar;
	public GameObject NotSetActive;

	// Use this for initialization
	void Start () {
		NotSetActive.SetActive(false);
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
						if(Input.GetTouch(i).phase == TouchPhase.Began){
							NotSetActive.SetActive(true);
						}
				
					}
				}
			}
		}
	}
	

	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
				NotSetActive.SetActive(false);
		}
	}
}
