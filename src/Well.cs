/*
 * Runs the well's interaction. Inside the trigger the interact button is enabled. A click while
 * holding the well handle starts a timed animation and sound sequence that reveals the church key.
 * A click without the handle shows a need-handle notice. Leaving the trigger clears the button and
 * both notices.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Well : MonoBehaviour 
{
	public bool open;
	public AudioClip cranksound;
	public AudioClip bucketsound;
	public GameObject needHandle;
	public GameObject findKey;
	public GameObject ChurchKey;

	void Start () 
	{
		GetComponent<Animation>().CrossFade ("ajout_seau");
	}

	void OnTriggerStay(Collider other)
	{
		// Once open is set this handler does nothing, so the sequence runs at most once; a press
		// without the handle only shows needHandle.
		if(other.gameObject.tag == "Player" && open == false)
		{
			other.GetComponent<Player>().interact.interactable = true;
			if (other.GetComponent<Player>().clicked == true){
				if (other.GetComponent<Player>().hasWellHandle == true){
					open = true;
					StartCoroutine(wellanim());
				}
				else{	
					needHandle.SetActive(true);
				}
			}

		}
		else 
		{}
	}

	/// <summary>
	/// Cranks and lowers for 3 s, raises for 1 s, then plays the bucket sound and shows the key;
	/// the find-key notice hides 3 s later while the key stays.
	/// </summary>
	IEnumerator wellanim()
	{
		
		GetComponent<AudioSource>().PlayOneShot(cranksound);
		GetComponent<Animation>().Play ("descente");
		yield return new WaitForSeconds (3f);
		GetComponent<Animation>().Play ("remontee");
		yield return new WaitForSeconds (1f);
		GetComponent<AudioSource>().PlayOneShot(bucketsound);
		findKey.SetActive(true);
		ChurchKey.SetActive(true);
		yield return new WaitForSeconds (3f);
		findKey.SetActive(false);
	}

	void OnTriggerExit(Collider col)
	{
		if (col.tag == "Player")
		{
			col.GetComponent<Player>().interact.interactable = false;
			needHandle.SetActive(false);
			findKey.SetActive(false);

		}
	}
}
