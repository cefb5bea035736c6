/*
 * Once all four flags from At1Button through At4Button are true, plays a sound and the
 * compartimentsecret animation one time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SalonBarKapak : MonoBehaviour {

	public static bool bargizlikapak;
	public AudioClip kapakses;

	public static bool codedogru;

	// Use this for initialization
	void Start () {
		// Static fields outlive a scene reload, so Start clears them to let the reveal happen
		// again.
		bargizlikapak = false;
		codedogru = false;
	
	}
	
	// Update is called once per frame
	void Update () {

		if (At1Button.at1OK == true && At2Button.at2OK == true && At3Button.at3OK == true && At4Button.at4OK == true && bargizlikapak == false && codedogru == false) {
			bargizlikapak = true;
			AudioSource.PlayClipAtPoint(kapakses,transform.position);
			GetComponent<Animation> ().Play ("compartimentsecret");
			codedogru = true;
		}
	
	}


}
