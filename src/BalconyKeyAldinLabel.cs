/*
 * Shows the BalconyKeyAldin object the first time the player stands in this trigger after
 * BalkonKapiKey.anahtarAl is true, and hides it when the player leaves. labelcikmasin is never
 * reset, so the object is shown on only one visit.
 */
using UnityEngine;

public class BalconyKeyAldinLabel : MonoBehaviour {

	public GameObject BalconyKeyAldin;
	public UILabel BalconyDoorKeyAldinLabel;
	private bool labelcikmasin;

	// Use this for initialization
	void Start () {
		BalconyKeyAldin.SetActive (false);
		labelcikmasin =false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player" && BalkonKapiKey.anahtarAl == true && labelcikmasin == false) {
			BalconyKeyAldin.SetActive (true);
			labelcikmasin = true;
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			BalconyKeyAldin.SetActive(false);
			
		}
	}
}
