/*
 * Shows ChildKeyAldinLabel the first time the player stands in this trigger after
 * ChildRoomKey.anahtarAl is true, and hides it when the player leaves. labelcikmasin is never
 * reset, so the label appears on only one visit.
 */
using UnityEngine;

public class ChildRoomKeyAldin : MonoBehaviour {
	public GameObject ChildKeyAldinLabel;
	public UILabel ChildRoomKeyAldinLabel;
	private bool labelcikmasin;

	// Use this for initialization
	void Start () {
		ChildKeyAldinLabel.SetActive (false);
		labelcikmasin=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player" && ChildRoomKey.anahtarAl == true && labelcikmasin == false) {
			ChildKeyAldinLabel.SetActive (true);
			labelcikmasin = true;
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			ChildKeyAldinLabel.SetActive(false);
			
		}
	}
}
