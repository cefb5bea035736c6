/*
 * Cycles a single-digit display on each OnClick. The counter i picks which one of the ten digit
 * objects is active, plays the matching clip on digiCode1Animation and plays a click sound at
 * digiCode1. Starting from 1, clicks show 2, 3, ..., 9, then 0, and then 1 again, when i wraps to
 * 0. The static digicode1OK is true only while 3 is showing. Because it is static, every instance
 * of this class shares and overwrites it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DigiCode1Button : MonoBehaviour {
	public GameObject digiCode1Animation;
	/// <summary>
	/// Counts clicks since the last wrap. Between clicks it holds 0..9, where 0 means digit 1 is
	/// shown.
	/// </summary>
	public int i;
	public bool buttonbool;
	/// <summary>
	/// Any instance's Start resets this, and any click of any instance rewrites it.
	/// </summary>
	public static bool digicode1OK;
	public AudioClip code1ses;
	public GameObject bir, iki, uc,dort,bes,alti,yedi,sekiz,dokuz,sifir;
	public GameObject digiCode1;
	// Use this for initialization
	void Start () {
		// Puts the display in the same state as after the wrap at i == 10: digit 1 shown and the
		// flag false.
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
		// Clicks are ignored while buttonbool is true. Because i is incremented before the checks,
		// the branches match on 1-based click counts.
		if (i <= 10 && !buttonbool) {
			i++;
			// For example, from the start state the first click makes i 1, so iki is activated,
			// clip "2" plays and the flag stays false.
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
			// This is the only step that sets digicode1OK. The next click clears it again at i ==
			// 3.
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
				digicode1OK = true;
			}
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
				digicode1OK = false;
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
			// The ninth click shows sifir and plays clip "0", so the ten-step cycle runs 1 to 9
			// and then 0.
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

			// The tenth click returns to digit 1. The reset to 0 happens after every check has
			// run, so the next click starts again at i == 1.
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
