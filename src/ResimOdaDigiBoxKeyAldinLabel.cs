/*
 * Shows a key-taken label and a wall text the first time the player stands in this trigger after
 * ResimOdaCodeBoxKey.anahtarAl becomes true.
 */
using UnityEngine;

public class ResimOdaDigiBoxKeyAldinLabel : MonoBehaviour {

	public GameObject duvaryazi;
	public UILabel keyAldin;
	public GameObject keyAldinLabel;
	public bool labelcikmasin;


	// Use this for initialization
	void Start () {
		keyAldinLabel.SetActive (false);
		labelcikmasin = false;
		duvaryazi.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	
	}


	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			
			// labelcikmasin makes this run once; leaving hides the label, but the wall text stays
			// on.
			if(ResimOdaCodeBoxKey.anahtarAl==true && labelcikmasin==false ){
				
				keyAldinLabel.SetActive (true);
				labelcikmasin = true;
				duvaryazi.SetActive(true);
			}
		}
	}
	
	
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			keyAldinLabel.SetActive(false);
		}

	}


}
