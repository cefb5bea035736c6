/*
 * Plays a girl's appearance in the hall when the player enters this trigger on the third pass of
 * ResimOdasiColliderKapiAnimasyon, once its girl flag is set. The girl appears breathing, with a
 * sound. KizKapat then runs her walk clip backwards while Update eases her toward a point 5 units
 * along x, closes the door and hides her. kizciksin makes this a one-time event.
 */
using UnityEngine;
using System.Collections;

public class ResimOdaHol2Collider : MonoBehaviour {

	public GameObject kizAnime;
	public AudioClip kizses;
	public static bool kizciksin;
	public GameObject kapi;
	public AudioClip kapikapat;
	public Vector3 kizsonPos;
	public bool kizyuru;

	// Use this for initialization
	void Start () {
		kizyuru = false;
		kizciksin = false;
		kizAnime.SetActive (false);
		kizsonPos = new Vector3 (kizAnime.transform.position.x + 5, kizAnime.transform.position.y, kizAnime.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		if (kizyuru) {
			// Lerp by deltaTime covers a share of the remaining distance each frame, so she slows
			// as she nears the point.
			kizAnime.transform.position=Vector3.Lerp(kizAnime.transform.position,kizsonPos,Time.deltaTime);
		}
	}

	IEnumerator KizKapat(){
		yield return new WaitForSeconds (0.3f);
		kizyuru = true;
		kizAnime.GetComponent<Animation>()["walk3hızlı"].speed=-1.5f;
		kizAnime.GetComponent<Animation>().Play("walk3hızlı");
		yield return new WaitForSeconds (1);
		kapi.gameObject.GetComponent<Animation>().Play("fermeture");
		AudioSource.PlayClipAtPoint(kapikapat,kapi.transform.position);
		yield return new WaitForSeconds (0.7f);
		kizAnime.SetActive (false);
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player" && kizciksin == false && ResimOdasiColliderKapiAnimasyon.sayac == 3  && ResimOdasiColliderKapiAnimasyon.kizcikti ==true) {
			kizAnime.SetActive(true);
			kizAnime.GetComponent<Animation>().Play("nefes");
			AudioSource.PlayClipAtPoint(kizses,kizAnime.transform.position);
			StartCoroutine(KizKapat());
			kizciksin = true;
		}
	}




}
