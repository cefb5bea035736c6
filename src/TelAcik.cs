/*
 * Counts the Player's entries into this trigger and, on the 13th and 17th, loops a sound on the
 * attached AudioSource while showing kapalitel or aciktel. A coroutine stops the loop after a
 * fixed time and sets a flag so that sound does not restart.
 */
using UnityEngine;
using System.Collections;

public class TelAcik : MonoBehaviour {
	public GameObject aciktel;
	public GameObject kapalitel;
	public AudioClip telSesAcik;
	public AudioClip telSesKapali;
	public bool telcaldi ;
	public bool telacildi ;
	
	public int sayac;
	// Use this for initialization
	void Start () {
		telcaldi = false;
		telacildi = false;
		aciktel.SetActive(false);
		kapalitel.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator TelKapaliCal(){
		kapalitel.SetActive (true);
		aciktel.SetActive (false);
		yield return new WaitForSeconds(0.5f);
		// The two waits give 30.5 seconds of ringing before the loop is stopped.
		yield return new WaitForSeconds(30f);
		GetComponent<AudioSource>().Stop();
		telcaldi = true;
	}
	IEnumerator TelAcikCal(){
		aciktel.SetActive(true); 
		kapalitel.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		yield return new WaitForSeconds(25f);
		// Both coroutines stop the same AudioSource, so a 17th entry within 30.5 s of the 13th has
		// telSesAcik cut off when TelKapaliCal finishes.
		GetComponent<AudioSource>().Stop();
		telacildi = true;
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			// sayac is never reset, so each sound is tied to one exact entry count.
			sayac ++ ;
			if(sayac == 13 && !telcaldi){
				GetComponent<AudioSource>().clip = telSesKapali;
				GetComponent<AudioSource>().loop = true;
				GetComponent<AudioSource>().Play ();
				StartCoroutine(TelKapaliCal());
				
			}
			if(sayac == 17 && !telacildi){
				GetComponent<AudioSource>().clip = telSesAcik;
				GetComponent<AudioSource>().loop = true;
				GetComponent<AudioSource>().Play ();
				StartCoroutine(TelAcikCal());
				
			}
		}
	}
}
