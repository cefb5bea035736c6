/*
 * Steps a one-digit display forward on each OnClick. The counter i selects which of the ten digit
 * objects stays active, plays the clip of the same name on digiCode1Animation and a sound at
 * digiCode1. From the initial 1, the shown digit runs 2 through 9, then 0, then back to 1, where i
 * returns to 0. The static digicode1OK is true only while 4 is showing, and it is shared by every
 * instance of this class.
 */
using UnityEngine;
using UnityEngine.UI;
public class DigiCode2Button : MonoBehaviour {
	public GameObject digiCode1Animation;
	/// <summary>
	/// Between clicks this holds 0..9, with 0 meaning digit 1 is displayed.
	/// </summary>
	public int i;
	public bool buttonbool;
	/// <summary>
	/// Being static, it is cleared by any instance's Start and rewritten by every click on any
	/// instance.
	/// </summary>
	public static bool digicode1OK;
	public AudioClip code1ses;
	public GameObject bir, iki, uc,dort,bes,alti,yedi,sekiz,dokuz,sifir;
	public GameObject digiCode1;
	// Use this for initialization
	void Start () {
		// Sets up the same state the i == 10 branch leaves: digit 1 visible and the flag off.
		digicode1OK = false;
		buttonbool = false;
		i = 0;
		bir.SetActive (true);
		iki.SetActive (false);
		uc.SetActive (false);
		dort.SetActive (false);
		bes.SetActive (false);
		alti.SetActive (false);
		yedi.SetActive (false);
		sekiz.SetActive (false);
		dokuz.SetActive (false);
		sifir.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick(){
		// Nothing happens while buttonbool is true. The increment comes first, so the checks below
		// see the new 1-based count.
		if (i <= 10 && !buttonbool) {
			i++;
			// Traced from start: the first click gives i = 1, so only iki is active and clip "2"
			// plays.
			if (i == 1) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("2");
				bir.SetActive (false);
				iki.SetActive (true);
				uc.SetActive (false);
				dort.SetActive (false);
				bes.SetActive (false);
				alti.SetActive (false);
				yedi.SetActive (false);
				sekiz.SetActive (false);
				dokuz.SetActive (false);
				sifir.SetActive (false);
				digicode1OK = false;
			}
			if (i == 2) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("3");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (true);
				dort.SetActive (false);
				bes.SetActive (false);
				alti.SetActive (false);
				yedi.SetActive (false);
				sekiz.SetActive (false);
				dokuz.SetActive (false);
				sifir.SetActive (false);
				digicode1OK = false;
			}
			// The third click shows dort and is the only step that sets digicode1OK. The fourth
			// click clears it.
			if (i == 3) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("4");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (true);
				bes.SetActive (false);
				alti.SetActive (false);
				yedi.SetActive (false);
				sekiz.SetActive (false);
				dokuz.SetActive (false);
				sifir.SetActive (false);
				digicode1OK = true;
			}
			if (i == 4) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("5");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				bes.SetActive (true);
				alti.SetActive (false);
				yedi.SetActive (false);
				sekiz.SetActive (false);
				dokuz.SetActive (false);
				sifir.SetActive (false);
				digicode1OK = false;
			}
			if (i == 5) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("6");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				bes.SetActive (false);
				alti.SetActive (true);
				yedi.SetActive (false);
				sekiz.SetActive (false);
				dokuz.SetActive (false);
				sifir.SetActive (false);
				digicode1OK = false;
			}
			if (i == 6) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("7");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				bes.SetActive (false);
				alti.SetActive (false);
				yedi.SetActive (true);
				sekiz.SetActive (false);
				dokuz.SetActive (false);
				sifir.SetActive (false);
				digicode1OK = false;
			}
			if (i == 7) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("8");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				bes.SetActive (false);
				alti.SetActive (false);
				yedi.SetActive (false);
				sekiz.SetActive (true);
				dokuz.SetActive (false);
				sifir.SetActive (false);
				digicode1OK = false;
			}
			if (i == 8) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("9");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				bes.SetActive (false);
				alti.SetActive (false);
				yedi.SetActive (false);
				sekiz.SetActive (false);
				dokuz.SetActive (true);
				sifir.SetActive (false);
				digicode1OK = false;
			}
			// At i == 9 the digit shown is 0 (sifir), which completes 1 to 9 and then 0.
			if (i == 9) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("0");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				bes.SetActive (false);
				alti.SetActive (false);
				yedi.SetActive (false);
				sekiz.SetActive (false);
				dokuz.SetActive (false);
				sifir.SetActive (true);
				digicode1OK = false;
			}

			// Wraps back to digit 1. Setting i to 0 in this last block, after all checks, makes
			// the following click match i == 1 again.
			if (i == 10) {
				AudioSource.PlayClipAtPoint (code1ses, digiCode1.gameObject.transform.position);
				digiCode1Animation.GetComponent<Animation> ().Play ("1");
				bir.SetActive (true);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				bes.SetActive (false);
				alti.SetActive (false);
				yedi.SetActive (false);
				sekiz.SetActive (false);
				dokuz.SetActive (false);
				sifir.SetActive (false);
				digicode1OK = false;
				i = 0;
			}
		}
	}
}
