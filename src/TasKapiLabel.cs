/*
 * Shows BalconyKeyAldin the first time the Player stands in this trigger while
 * ElektrikPanosu.sifregir is false, and hides it whenever the Player leaves; labelcikmasin stops
 * it from showing again.
 */
using UnityEngine;

public class TasKapiLabel : MonoBehaviour {
	public GameObject BalconyKeyAldin;
	public UILabel BalconyDoorKeyAldinLabel;
	bool labelcikmasin;
	// Use this for initialization
	void Start () {
		BalconyKeyAldin.SetActive(false);
		labelcikmasin = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other){
		if (other.gameObject.tag == "Player" && !ElektrikPanosu.sifregir && !labelcikmasin) {
				BalconyKeyAldin.SetActive(true);
				labelcikmasin = true;
				
		}
	}
	void OnTriggerExit(Collider other){
				if(other.gameObject.tag=="Player"){
				BalconyKeyAldin.SetActive(false);
			}
		}
}
