/*
 * Plays a timed sound and animation sequence the first two times an object tagged Player enters
 * this trigger.
 */
using UnityEngine;
using System.Collections;

public class Gardrop2 : MonoBehaviour {
	public GUITexture openButton;
	public AudioClip gardropKapiSes;
	public bool kapiacildi;
	public bool kapiacildi2;
	public AudioClip kapiSes;
	public GameObject dolap;


	public int sayac;


	// Use this for initialization
	void Start () {
		kapiacildi = false;
		kapiacildi2 = false;


		}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// First-entry sequence: waits 1 s, plays kapiSes at dolap's position, then sets kapiacildi
	/// after 3 s more.
	/// </summary>
	IEnumerator Dolap(){
		yield return new WaitForSeconds (1.0f);
		
		AudioSource.PlayClipAtPoint (kapiSes, dolap.transform.position);
		
		yield return new WaitForSeconds (3.0f);
		
		kapiacildi = true;
	}
	/// <summary>
	/// Second-entry sequence: the same sound, then 7 s later the "open" animation with
	/// gardropKapiSes, then kapiacildi2 after 3 s more.
	/// </summary>
	IEnumerator DolapA(){
		yield return new WaitForSeconds (1.0f);
		
		AudioSource.PlayClipAtPoint (kapiSes, dolap.transform.position);
		
		yield return new WaitForSeconds (7.0f);
		GetComponent<Animation>().Play("open");
		AudioSource.PlayClipAtPoint (gardropKapiSes, dolap.transform.position);
		
		yield return new WaitForSeconds (3.0f);
		
		kapiacildi2 = true;
	}
	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "Player") {
			
			// Counts every Player entry, but only counts 1 and 2 start a sequence, so later
			// entries do nothing.
			sayac++;
			
			if (sayac == 1) {
				
				if(kapiacildi == false){
					
					StartCoroutine(Dolap());
				}
			}
			
			if (sayac == 2) {
				
				if(kapiacildi2 == false){
					
					StartCoroutine(DolapA());
				}
			}
			
		}
	}
}
