/*
 * Counts the player's entries into this trigger. On the first entry it starts isikSes looping.
 * While the player stays, it plays the cutAndDig animation and plant sound once and starts the
 * LambaYak flicker. On exit it stops the loop and records isiklaryandi. The sixteenth entry
 * replays the loop and flicker only if isiklaryandi was set on the first exit. Exiting at sixteen
 * clears it.
 */
using UnityEngine;
using System.Collections;

public class BalkonVazo : MonoBehaviour {
	public AudioClip plantses;
	private bool animationoyna;
	/// <summary>
	/// sayac is never reset. Entries 2 to 15 and any after 16 leave the light and sound alone.
	/// </summary>
	private int sayac;
	public AudioClip isikSes;
	public Light lamba;
	public bool isiklaryandi;
	// Use this for initialization
	void Start () {
		animationoyna = false;
		isiklaryandi = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The flicker lasts about 1.82 s in total (the sum of the waits) and ends at intensity 2 and
	/// range 2. Its body runs when sayac is 1 or 16 at start.
	/// </summary>
	IEnumerator LambaYak(){
		// The count is checked once, when the coroutine starts. A sequence that has begun runs to
		// the end even if sayac changes.
		if (sayac == 1 || sayac == 16) {
			
			
			lamba.range = 3f;
			lamba.intensity = 5.4f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity = 0.1f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity = 5f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity = 0.1f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity = 4.7f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity = 0f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity = 5.8f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity = 0.3f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity = 4.7f;
			yield return new WaitForSeconds(0.45f);
			lamba.intensity = 0f;
			yield return new WaitForSeconds(0.08f);
			lamba.intensity = 5.2f;
			yield return new WaitForSeconds(0.13f);
			lamba.intensity = 0.4f;
			yield return new WaitForSeconds(0.07f);
			lamba.intensity = 5.7f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity = 0.2f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity = 2f;
			lamba.range = 2f;
		}
		
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			sayac++;
			if (sayac == 1 && isiklaryandi==false) {
				GetComponent<AudioSource>().clip = isikSes;
				GetComponent<AudioSource>().loop = true;
				GetComponent<AudioSource>().Play();
			}
			
			// This works only after the exit at count 1 has set isiklaryandi to true.
			if (sayac == 16 && isiklaryandi==true) {
				GetComponent<AudioSource>().clip = isikSes;
				GetComponent<AudioSource>().loop = true;
				GetComponent<AudioSource>().Play();
			}
			
			
		}
	
	}
	
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player") {
			
			if (sayac == 1 && animationoyna == false) {
				GetComponent<Animation>().Play("cutAndDig");
				animationoyna = true;
				AudioSource.PlayClipAtPoint(plantses,transform.position);
			}
			
			
			// OnTriggerStay runs on every physics step, so a new LambaYak starts on each call
			// while the count is 1. These sequences overlap, and the intensity reflects whichever
			// one wrote last.
			if (sayac == 1) {
				StartCoroutine(LambaYak());
			}
			
			if (sayac == 16) {
				StartCoroutine(LambaYak());
			}
			
			
			
		}
		
	}
	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			if (sayac == 1) {
				isiklaryandi = true;
				GetComponent<AudioSource>().Stop();
			}
			
			if (sayac == 16) {
				isiklaryandi = false;
				GetComponent<AudioSource>().Stop();
			}
			
		}
	}
	
}
