/*
 * Drives a scare in a trigger zone. The first player entry, counted in the static avluSayac, shows
 * waypoint1 and plays a sound. While the player stays, seytanhol1 walks and peder turns toward
 * seytanKafa, and leaving undoes all of this. Once Waypoint2Script.colliderTrue is set, Update
 * keeps seytanhol1 hidden and rightTouch shown every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DepoCollider : MonoBehaviour {

	public GameObject peder;
	public Quaternion rotationpeder;

	public AudioClip holses1Clip;
	public bool avlukizcikti;

	/// <summary>
	/// This is static and is not reset in Start, so all instances share one count and later entries
	/// never reach the == 1 branches.
	/// </summary>
	public static int avluSayac = 0;

	public GameObject seytanhol1, seytanKafa;

	public GameObject waypoint1;

	public GameObject rightTouch;

	// Use this for initialization
	void Start () {
		seytanhol1.SetActive (false);
		waypoint1.SetActive (false);
		avlukizcikti = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Waypoint2Script.colliderTrue) {
			seytanhol1.SetActive (false);
			rightTouch.SetActive (true);
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			avluSayac++;
			print (avluSayac);
			if (avluSayac == 1) {
				rightTouch.SetActive (false);
				waypoint1.SetActive (true);
				AudioSource.PlayClipAtPoint (holses1Clip, seytanhol1.transform.position);
			}
		}
	}

	void OnTriggerStay(Collider other){ 
		if (other.tag == "Player") {
			if (avluSayac == 1) {
				// The scare stops being reapplied once Waypoint2Script.colliderTrue is set.
				if (!Waypoint2Script.colliderTrue) {
					seytanhol1.SetActive (true);

					seytanhol1.gameObject.GetComponent<Animation> ().Play ("walk3");
					seytanhol1.gameObject.GetComponent<Animation> () ["walk3"].speed = 1.5f;

					rotationpeder = Quaternion.LookRotation (seytanKafa.transform.position - peder.transform.position);					
					// At a physics step of 0.02 s the factor is 0.12, so peder turns 12% of the
					// remaining angle per call.
					peder.transform.rotation = Quaternion.Slerp (peder.transform.rotation, rotationpeder, Time.deltaTime * 6);

					avlukizcikti = true;
				}
			}
		}
	}

	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Player") {
			if (avluSayac == 1) {
				seytanhol1.gameObject.GetComponent<Animation> ().Stop ("walk3");
				seytanhol1.SetActive (false);
				waypoint1.SetActive (false);
				peder.transform.localEulerAngles = new Vector3 (10, 0, 0);
				rightTouch.SetActive (true);
			}
		}
	}
}
