/*
 * Stages two scripted appearances from a trigger that counts player entries in sayac. The first
 * entry moves the trigger, then KizKapat opens the door, shows kizAnime, walks it backwards while
 * Update slides it 5 units along -x, closes the door and hides it. The second entry shows kiz, and
 * Kiz2Kapat plays a follow-up clip and hides kiz about 5.1 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChurchMerdiven : MonoBehaviour {
	public int sayac;

	public GameObject kizAnime;
	public GameObject kapi;

	public AudioClip kapikapat;
	public AudioClip kapiac;
	public AudioClip kizses;

	public bool kizcikti;
	public bool kizyuru;

	public Vector3 kizsonPos;

	public AudioClip kizsess;

	public GameObject kiz;
	private bool kiz2cikti;
	// Use this for initialization
	void Start () {
		kizAnime.SetActive (false);
		kizcikti = false;
		kizyuru = false;

		// The target is fixed from the start position. Update's Lerp with factor Time.deltaTime
		// covers about 1/60 of the remaining gap per frame at 60 fps, so kizAnime eases toward it.
		kizsonPos = new Vector3 (kizAnime.transform.position.x - 5, kizAnime.transform.position.y, kizAnime.transform.position.z);

		kiz.SetActive (false);
		kiz2cikti = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (sayac == 1 &&  kizyuru) {
			kizAnime.transform.position = Vector3.Lerp (kizAnime.transform.position, kizsonPos, Time.deltaTime);
		}
	}

	/// <summary>
	/// The steps are 0.35, 0.9, 0.2 and 0.45 s apart, 1.9 s in total. The negative speed plays the
	/// walk clip backwards.
	/// </summary>
	IEnumerator KizKapat(){
		kapi.GetComponent<Animation> () ["ouverture"].speed = 2;
		kapi.gameObject.GetComponent<Animation> ().Play ("ouverture");

		AudioSource.PlayClipAtPoint (kapiac,kapi.transform.position);

		yield return new WaitForSeconds (0.35f);

		kizAnime.SetActive (true);
		AudioSource.PlayClipAtPoint (kizses, kizAnime.transform.position);

		yield return new WaitForSeconds (0.9f);
		kizyuru = true;
		kizAnime.GetComponent<Animation> () ["walk3hızlı"].speed = -1.5f;
		kizAnime.GetComponent<Animation> ().Play ("walk3hızlı");

		yield return new WaitForSeconds (0.2f);
		kapi.gameObject.GetComponent<Animation> ().Play ("fermeture");

		AudioSource.PlayClipAtPoint (kapikapat, kapi.transform.position);

		yield return new WaitForSeconds (0.45f);
		kizAnime.SetActive (false);
	}

	IEnumerator Kiz2Kapat(){
		yield return new WaitForSeconds (3.1f);

		kiz.GetComponent<Animation> ().Play ("yenıoturma-kafa");
		yield return new WaitForSeconds (2f);
		kiz.SetActive (false);

	}


	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			sayac++;
			if (sayac == 1) {
				if (!kizcikti) {
					// Moves this trigger 4 units along -x and 1.5 up, so the next counted entry
					// happens at the new spot.
					transform.position = new Vector3 (transform.position.x - 4, transform.position.y + 1.5f, transform.position.z);

					kizAnime.GetComponent<Animation> ().Play ("nefes");
					StartCoroutine (KizKapat ());
					kizcikti = true;
				}
			}

			if (sayac == 2) {
				if (!kiz2cikti) {
					kiz.SetActive (true);
					AudioSource.PlayClipAtPoint (kizsess, kiz.transform.position);
					kiz.GetComponent<Animation> ().Play ("yenıoturma1");
					kiz2cikti = true;
					StartCoroutine (Kiz2Kapat ());
				}
			}
		
		}
	}
}
