/*
 * Shows an animated figure once, when a Player-tagged collider enters while BalkonKapi.kapiacikmi
 * and BalkonKapiKey.anahtarAl are both true, and hides it when the player leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SalonBalkonSeytan : MonoBehaviour {

	public AudioClip balkonSeytanSes;
	public bool balkonseytancikti;
	public GameObject seytanbalkon;

	// Use this for initialization
	void Start () {
		seytanbalkon.SetActive (false);
		balkonseytancikti = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
	

		if (other.gameObject.tag == "Player" && balkonseytancikti == false && BalkonKapi.kapiacikmi == true && BalkonKapiKey.anahtarAl == true) {

			seytanbalkon.SetActive(true);
			seytanbalkon.gameObject.GetComponent<Animation>().Play("poz1");
			AudioSource.PlayClipAtPoint(balkonSeytanSes,transform.position);

			// Never reset, so later entries do nothing and the exit branch only keeps the figure
			// hidden.
			balkonseytancikti = true;
		}
	}

	void OnTriggerExit(Collider other) {

		if (other.gameObject.tag == "Player" && balkonseytancikti == true) {

			seytanbalkon.gameObject.GetComponent<Animation>().Stop("poz1");
			seytanbalkon.SetActive(false);
		}

	}


}
