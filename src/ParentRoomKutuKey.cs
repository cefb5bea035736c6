/*
 * Shows ParentRoomKutuKeyAldin the first time the player is inside the trigger while
 * DuvarKey1.anahtarAl is set, and hides it when the player leaves; labelcikmasin keeps it from
 * showing again.
 */
using UnityEngine;


public class ParentRoomKutuKey : MonoBehaviour {
	public GameObject ParentRoomKutuKeyAldin;
	public UILabel ParentRoomKutuKeyAldinLabel;
	private bool labelcikmasin;

	// Use this for initialization
	void Start () {
		ParentRoomKutuKeyAldin.SetActive(false);
		labelcikmasin = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player" && DuvarKey1.anahtarAl && !labelcikmasin) {
			ParentRoomKutuKeyAldin.SetActive(true);
				labelcikmasin = true;
		}
	}

	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			ParentRoomKutuKeyAldin.SetActive(false);
		}
	}
}
