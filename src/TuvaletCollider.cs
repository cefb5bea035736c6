/*
 * Counts the Player's entries into this trigger and reacts to the 1st and 4th. On the 1st it plays
 * ses1 and lambaSes at obje and flickers lamba through LambaYak; on the 4th it flickers again,
 * playing lambaSes at obje and disses at peder. OnTriggerExit marks each of those entries as done
 * through trigerGirdi and lambayasin.
 */
using UnityEngine;
using System.Collections;

public class TuvaletCollider : MonoBehaviour {

	public int sayac ;
	public AudioClip ses1;
	public bool trigerGirdi;

	public GameObject obje;
	public Light lamba;
	public AudioClip lambaSes;
	public bool lambayasin;
	public AudioClip disses;
	public GameObject peder;
	// Use this for initialization
	void Start () {
		trigerGirdi =false;
		lambayasin = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator LambaYak(){
		// Checked only once, when StartCoroutine first runs this; callers start it right after
		// sayac reaches 1 or 4, so the flicker always runs to its end.
		if(sayac == 1 || sayac == 4){
			// Range is raised to 3 during the flicker and dropped to 2 at the end, leaving the
			// lamp at intensity 2.
			lamba.range = 3;
			lamba.intensity =5.4f;
			// The waits in this sequence add up to about 2.89 seconds.
			yield return new WaitForSeconds(0.1f);
			lamba.intensity = 0.1f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity =5f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity =0.1f;
			yield return new WaitForSeconds(0.05f); 
			lamba.intensity =4.7f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity = 0;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity = 5.8f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity = 0.3f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity = 4.7f;
			yield return new WaitForSeconds(0.45f);
			lamba.intensity = 0;
			yield return new WaitForSeconds(0.08f);
			lamba.intensity =5.2f;
			yield return new WaitForSeconds(0.13f);
			lamba.intensity =0.4f;
			yield return new WaitForSeconds(0.07f); 
			lamba.intensity =5.7f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity =0.2f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity = 2;
			yield return new WaitForSeconds(0.13f);
			lamba.intensity =0.4f;
			yield return new WaitForSeconds(0.07f); 
			lamba.intensity =5.7f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity =0.2f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity = 2;
			yield return new WaitForSeconds(0.13f);
			lamba.intensity =0.4f;
			yield return new WaitForSeconds(0.07f); 
			lamba.intensity =5.7f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity =0.2f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity = 2;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity =0.2f;
			yield return new WaitForSeconds(0.07f); 
			lamba.intensity =2;
			lamba.range = 2;
		}
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			// sayac only grows, so a value of 1 or 4 can be matched on one entry only.
			sayac +=1;


			if(sayac==1 && !trigerGirdi){
				AudioSource.PlayClipAtPoint(ses1,obje.transform.position);
				StartCoroutine(LambaYak());
				AudioSource.PlayClipAtPoint(lambaSes,obje.transform.position);

			}
			// Fourth entry: same flicker, plus disses played at peder's position.
			if(sayac==4 && !lambayasin){
				StartCoroutine(LambaYak());
				AudioSource.PlayClipAtPoint(lambaSes,obje.transform.position);
				AudioSource.PlayClipAtPoint(disses,peder.transform.position);
			}
		}

	}
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag=="Player"){
			// Exiting after the 1st or 4th entry sets the matching flag that blocks that reaction.
			if(sayac==1){
				trigerGirdi = true;
			}
			if(sayac==4){
				lambayasin = true;
			}


	}
 
}
}
