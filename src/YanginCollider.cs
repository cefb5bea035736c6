/*
 * On the Player's first trigger entry, this runs a timed coroutine. After 0.3 s, kiz appears with
 * a sound and durma1. Then after 2.5 s the fire particles show, 0.55 s later the fire sound starts
 * looping, and 2.3 s after that kiz hides.
 */
using UnityEngine;
using System.Collections;

public class YanginCollider : MonoBehaviour {

	public GameObject kiz;
	public AudioClip kizses;
	public AudioClip yanginses;
	public bool yandi;
	public GameObject yanginParticle;

	// Use this for initialization
	void Start () {
		yandi=false;
		kiz.SetActive(false);
		yanginParticle.SetActive(false);

	}

	IEnumerator YanginCik()
	{

		yield return new WaitForSeconds (0.3f);
		kiz.SetActive(true);
		AudioSource.PlayClipAtPoint(kizses,kiz.transform.position);
		kiz.GetComponent<Animation>().Play("durma1");
		yield return new WaitForSeconds (2.5f);
		yanginParticle.SetActive(true);
		yield return new WaitForSeconds (0.55f);
		yanginParticle.GetComponent<AudioSource>().clip=yanginses;
		yanginParticle.GetComponent<AudioSource>().loop=true;
		yanginParticle.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (2.3f);
		kiz.SetActive(false);


	}

	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{

		if(other.gameObject.tag=="Player" && !yandi)
		{
			StartCoroutine(YanginCik());
			// yandi stops a later entry from starting the sequence a second time.
			yandi=true;
		}

	}
}
