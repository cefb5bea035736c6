/*
 * Shows a label the first time the player is inside this trigger after WcAynaFircaAl.anahtarAl is
 * set, and hides it on every exit; labelcikmasin is never reset, so the label shows only once.
 */
using UnityEngine;

public class WcFircaAlLabel : MonoBehaviour {
	
	public UILabel fircaAldin;
	public GameObject fircaAldinLabel;
	public bool labelcikmasin;

	void Start () {
			fircaAldinLabel.SetActive(false);
			labelcikmasin =false;

	}


		void OnTriggerStay(Collider other) {
			if (other.gameObject.tag == "Player" && WcAynaFircaAl.anahtarAl == true && labelcikmasin == false)
			{
                fircaAldinLabel.SetActive (true);
				labelcikmasin=true;

			}
		}

	private void OnTriggerExit(Collider other) {
			if (other.gameObject.tag == "Player")
			{
				fircaAldinLabel.SetActive (false);
			}		
			}
}
