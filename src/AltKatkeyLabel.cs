/*
 * Shows a message object the first time the player stands in this trigger after
 * AltkatKey.anahtarAl is set, and hides it on exit. labelacilmasin stays true afterwards, so the
 * message never shows again.
 */
using UnityEngine;

public class AltKatkeyLabel : MonoBehaviour {
	public GameObject Hol1YanKeyAldin;
	public UILabel Hol1YanRoomKeyAldinLabel;
	private bool labelacilmasin;
	// Use this for initialization
	void Start () {
		Hol1YanKeyAldin.SetActive (false);
		labelacilmasin = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "Player" && labelacilmasin==false && AltkatKey.anahtarAl){
			Hol1YanKeyAldin.SetActive(true);
			labelacilmasin=true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player"){
			Hol1YanKeyAldin.SetActive(false);
		}
	}
}
