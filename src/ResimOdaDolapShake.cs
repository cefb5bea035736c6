/*
 * Stages a cabinet scare driven by how many times the player enters this trigger, counted in
 * sayac. On the first entry five book sounds play, and OnTriggerStay starts the cabinet animation
 * with a looping sound and a coroutine that pushes eleven books forward. Leaving during that first
 * visit stops the animation and sound. On the sixth entry, four frames held without gravity since
 * Start are released with gravity and a push, each with its own sound. The sallandi and
 * forceuygula flags keep each event from running twice.
 */
using UnityEngine;
using System.Collections;

public class ResimOdaDolapShake : MonoBehaviour {

	public GameObject dolap;
	public GameObject kitap1;
	public GameObject kitap2;
	public GameObject kitap3;
	public GameObject kitap4;
	public GameObject kitap5;
	public GameObject kitap6;
	public GameObject kitap7;
	public GameObject kitap8;
	public GameObject kitap9;
	public GameObject kitap10;
	public GameObject kitap11;
	public AudioClip ses1;
	public AudioClip ses2;
	public AudioClip ses3;
	public AudioClip ses4;
	public AudioClip ses5;
	public AudioClip ses6;

	/// <summary>
	/// Blocks the first-visit shake once it has started or the player has left; only Start sets it
	/// back to false.
	/// </summary>
	private bool sallandi;
	public AudioClip dolapses;
	/// <summary>
	/// Counts player entries and is never reset here, so entries after the sixth trigger nothing.
	/// </summary>
	public int sayac;
	public Rigidbody tablo1;
	public Rigidbody tablo2;
	public Rigidbody tablo3;
	public Rigidbody tablo4;
	public bool forceuygula;
	public AudioClip tablo1ses;
	public AudioClip tablo2ses;
	public AudioClip tablo3ses;
	public AudioClip tablo4ses;
	
	// Use this for initialization
	void Start () {
		sallandi = false;
		forceuygula = false;
		tablo1.GetComponent<Rigidbody>().useGravity=false;
		tablo2.GetComponent<Rigidbody>().useGravity=false;
		tablo3.GetComponent<Rigidbody>().useGravity=false;
		tablo4.GetComponent<Rigidbody>().useGravity=false;
	}
	
	// Update is called once per frame
	void Update () {

	
	}


	/// <summary>
	/// Each book gets a one-off force along its own facing, with a different strength per book so
	/// they scatter unevenly.
	/// </summary>
	IEnumerator ForceKitap()
	{
		kitap1.GetComponent<Rigidbody>().AddForce(kitap1.transform.forward*(30));
		kitap2.GetComponent<Rigidbody>().AddForce(kitap2.transform.forward*(23));
		kitap3.GetComponent<Rigidbody>().AddForce(kitap3.transform.forward*(34));
		kitap4.GetComponent<Rigidbody>().AddForce(kitap4.transform.forward*(22));
		kitap5.GetComponent<Rigidbody>().AddForce(kitap5.transform.forward*(16));
		kitap6.GetComponent<Rigidbody>().AddForce(kitap6.transform.forward*(24));
		kitap7.GetComponent<Rigidbody>().AddForce(kitap7.transform.forward*(17));
		kitap8.GetComponent<Rigidbody>().AddForce(kitap8.transform.forward*(36));
		kitap9.GetComponent<Rigidbody>().AddForce(kitap9.transform.forward*(18));
		kitap10.GetComponent<Rigidbody>().AddForce(kitap10.transform.forward*(26));
		kitap11.GetComponent<Rigidbody>().AddForce(kitap11.transform.forward*(18));
		yield return new WaitForSeconds(0.2f);
		// Marks the shake as done again 0.2 seconds after the push.
		sallandi = true;
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			sayac++;
			
			// The sounds come from the first five books' positions only, at full volume.
			if(sayac==1 && sallandi==false)
			{
				AudioSource.PlayClipAtPoint(ses1,kitap1.transform.position,1f);
				AudioSource.PlayClipAtPoint(ses2,kitap2.transform.position,1f);
				AudioSource.PlayClipAtPoint(ses3,kitap3.transform.position,1f);
				AudioSource.PlayClipAtPoint(ses4,kitap4.transform.position,1f);
				AudioSource.PlayClipAtPoint(ses5,kitap5.transform.position,1f);
			}

			if(sayac==6 && forceuygula==false)
			{
				// Kinematic bodies ignore forces, so this has to be cleared before AddForce for
				// the frames to move.
				tablo1.GetComponent<Rigidbody>().isKinematic=false;
				tablo2.GetComponent<Rigidbody>().isKinematic=false;
				tablo3.GetComponent<Rigidbody>().isKinematic=false;
				tablo4.GetComponent<Rigidbody>().isKinematic=false;
				forceuygula=true;
				tablo1.GetComponent<Rigidbody>().useGravity=true;
				tablo2.GetComponent<Rigidbody>().useGravity=true;
				tablo3.GetComponent<Rigidbody>().useGravity=true;
				tablo4.GetComponent<Rigidbody>().useGravity=true;
				// The first two frames are pushed along world forward and the last two along world
				// right, not along their own facing.
				tablo1.GetComponent<Rigidbody>().AddForce(Vector3.forward*(250));
				tablo2.GetComponent<Rigidbody>().AddForce(Vector3.forward*(240));
				tablo3.GetComponent<Rigidbody>().AddForce(Vector3.right*(400));
				tablo4.GetComponent<Rigidbody>().AddForce(Vector3.right*(190));
				AudioSource.PlayClipAtPoint(tablo1ses,tablo1.transform.position);
				AudioSource.PlayClipAtPoint(tablo2ses,tablo2.transform.position);
				AudioSource.PlayClipAtPoint(tablo3ses,tablo3.transform.position);
				AudioSource.PlayClipAtPoint(tablo4ses,tablo4.transform.position);
			}
		}
	}
	
	void OnTriggerStay (Collider other)
	{
		
		// Runs on the first stay frame only: sallandi is set right after the coroutine starts.
		if (other.gameObject.tag == "Player" && sayac == 1 && sallandi == false) {
			
			GetComponent<Animation>().Play("resimodaDolap");
			GetComponent<AudioSource>().clip=dolapses;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ForceKitap());
			sallandi = true;
		}
		

	}
	
	void OnTriggerExit(Collider other)
	{
		// Only the exit from the first visit stops the shake; exits at later counts leave any
		// animation or sound as it is.
		if (other.gameObject.tag == "Player" && sayac == 1) {
			
			GetComponent<Animation>().Stop();
			GetComponent<AudioSource>().Stop();
			sallandi=true;
		}
	}
}
