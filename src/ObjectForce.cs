/*
 * Drives a scripted scare from the number of times the player enters this trigger, counted in
 * sayac. The first entry starts a looping sound and the LambaYak coroutine, which shows a figure,
 * flickers the light, closes a door and leaves the light dim. The third entry shoves a chair, and
 * the seventh and twelfth each play one sound. The static sandalyeUctu records that the chair was
 * pushed.
 */
using UnityEngine;
using System.Collections;

public class ObjectForce : MonoBehaviour {
	
	public Rigidbody sandalye;
	public static bool sandalyeUctu;
	/// <summary>
	/// Counts player entries and only grows, so each numbered event can match at most once.
	/// </summary>
	public int sayac;
	/// <summary>
	/// Starting position, restored after the flicker so the trigger counts entries again.
	/// </summary>
	public Vector3 colliderPos;
	public GameObject kiz;
	public AudioClip kizses;
	public Light lamba;
	/// <summary>
	/// Set when the flicker ends, which blocks it from running again.
	/// </summary>
	public bool isik;
	public AudioClip isikses;
	public GameObject kapi;
	public AudioClip kapises;
	public AudioClip kizsess;
	public AudioClip ses;
	public bool sescaldi;
	public bool sescaldi2;
	

	void Start () {
		sandalyeUctu = false;
		isik = false;
		kiz.SetActive(false);
		colliderPos = transform.position;
		sescaldi=false;
		sescaldi2=false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Plays the flicker as a timed chain of intensities with waits of about 0.05 to 0.5 seconds.
	/// The guard repeats OnTriggerEnter's test, and it holds here because the coroutine starts in
	/// the same call that saw sayac at 1.
	/// </summary>
	IEnumerator LambaYak(){
		if(sayac==1&& !isik)
		{
			kiz.SetActive(true);
			AudioSource.PlayClipAtPoint(kizsess,kiz.transform.position);
			kiz.GetComponent<Animation>().Play("oturma1");
			// Range goes up to 3 for the sequence and drops back to 2 at the end.
			lamba.range = 3.0f;
			lamba.intensity= 5.4f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity=0.1f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity=5.0f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0.1f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.7f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=5.8f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity=0.3f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.7f;	
			yield return new WaitForSeconds(0.45f);
			lamba.intensity=0;
			yield return new WaitForSeconds(0.08f);
			lamba.intensity=5.2f;
			yield return new WaitForSeconds(0.13f);
			lamba.intensity=0.4f;
			yield return new WaitForSeconds(0.07f);
			lamba.intensity=5.7f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity=5.0f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0.1f;	
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.7f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=5.8f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=5.8f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity=0.3f;	
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.7f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity=0;
			yield return new WaitForSeconds(0.5f);
			lamba.intensity=5.0f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0.1f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.7f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=5.8f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity=0.3f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.7f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity=0.3f;	
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=6.7f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity=0.1f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.2f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity=0.1f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.5f;
			yield return new WaitForSeconds(0.1f);
			lamba.intensity=0;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.5f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=5.8f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.8f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=4.8f;
			yield return new WaitForSeconds(0.15f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.05f);
			lamba.intensity=3.8f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity=5.0f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity=5.0f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity=5.0f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity=5.0f;
			yield return new WaitForSeconds(0.12f);
			lamba.intensity=0.2f;
			yield return new WaitForSeconds(0.2f);
			lamba.intensity=4.2f;
			// After the last flash the figure is hidden and the door closes with its sound, and
			// then the light settles at intensity 1.5.
			kiz.SetActive(false);
			kapi.GetComponent<Animation>().Play("fermeture");
			AudioSource.PlayClipAtPoint(kapises,kapi.transform.position);
			yield return new WaitForSeconds(0.3f);
			lamba.intensity=1.5f;
			lamba.range=2.0f;
			// Stops the looping sound started in OnTriggerEnter, marks the flicker done and moves
			// the trigger back so later entries keep counting.
			GetComponent<AudioSource>().Stop();
			isik=true;
			transform.position= colliderPos;
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player")
		{sayac++;
			// Example: entries one, two and three make sayac 1, 2 and 3; only the third passes
			// here, and sandalyeUctu keeps the push from repeating.
			if(sayac==3 && !sandalyeUctu)
			{
				sandalyeUctu=true;
				// Two impulses are applied: a strong sideways push and a smaller downward one.
				sandalye.GetComponent<Rigidbody>().AddForce(Vector3.right*2000);
				sandalye.GetComponent<Rigidbody>().AddForce(Vector3.down*180);
			}
			if(sayac==1 && !isik)
			{
				// Loops isikses on this object's own AudioSource until LambaYak stops it.
				GetComponent<AudioSource>().clip= isikses;
				GetComponent<AudioSource>().loop=true;
				GetComponent<AudioSource>().Play();
				// Lifting the trigger to y 50 keeps the player from re-entering and raising sayac
				// while the flicker plays.
				transform.position=new Vector3(transform.position.x,50,transform.position.z);
				StartCoroutine(LambaYak());
			}
			// The seventh and twelfth entries each play ses once, each guarded by its own flag.
			if(sayac==7 && !sescaldi2)
			{	
				AudioSource.PlayClipAtPoint(ses,transform.position);
				sescaldi2=true;
			}
			if(sayac==12 && !sescaldi)
			{	
				AudioSource.PlayClipAtPoint(ses,transform.position);
				sescaldi=true;
			}
		}
	}
}
