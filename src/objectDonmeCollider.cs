/*
 * Counts how often the player enters this trigger and runs a one-time event at counts 3, 5, 8 and
 * 12. At 3 two rigidbodies are set falling and pushed apart, at 5 a tension sound plays, at 8 two
 * animations run with a looping sound, and at 12 a door sound plays. Between steps the trigger
 * moves itself, so the player meets it again at a new spot, and each step's bool keeps it from
 * repeating.
 */
using UnityEngine;
using System.Collections;

[SerializeAll]
public class objectDonmeCollider : MonoBehaviour {
	public static bool objeDusme=false;
	public AudioClip tansiyon;
	private Vector3 colliderPos;


	public Rigidbody tablo1;
	public Rigidbody tablo2;
	public AudioClip tablo1ses;
	public AudioClip tablo2ses;
	public bool forceuygula;

	/// <summary>
	/// Static counter of player entries, shared across instances, that scripts elsewhere can read.
	/// Start resets it, so a reloaded scene counts from the start again.
	/// </summary>
	public static int sayac; // diğer scriptlerde erismek için bu yol

	public GameObject atoyuncak;
	public AudioClip atses;
	private bool atoyna;

	public AudioClip kapises;
	private bool kapicaldi;

	public GameObject oyuncak;
	public AudioClip oyuncakses;
	// Use this for initialization
	void Start () {

		forceuygula = false;
		sayac = 0;
		tablo1.GetComponent<Rigidbody>().useGravity = false;
		tablo2.GetComponent<Rigidbody>().useGravity= false;


		objeDusme = false;

		// For example, if the object starts at (10, 0, 0), colliderPos is (5, 0, 0), and the
		// trigger jumps there at count 3.
		colliderPos=new Vector3(transform.position.x-5,transform.position.y,transform.position.z);
		atoyna=false;
		kapicaldi=false;
	


	}
	
	// Update is called once per frame
	void Update () {
	}


	IEnumerator AtAnimasyon(){


		oyuncak.GetComponent<Animation>().Play("play");
		atoyuncak.gameObject.GetComponent<Animation>().Play("balance");
		
		// This overrides the clip and loop of this object's own AudioSource, so the sound repeats
		// until the Stop call after 14 seconds.
		GetComponent<AudioSource>().clip =atses;
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds (14);

		atoyuncak.GetComponent<Animation>().Stop("balance");
		oyuncak.GetComponent<Animation>().Stop("play");
		
		GetComponent<AudioSource>().Stop();
	}

	void OnTriggerEnter(Collider other){

	

		if(other.gameObject.tag == "Player")
		{

			sayac++;



			if(sayac == 3 && forceuygula == false)
			{

				tablo1.GetComponent<Rigidbody>().isKinematic=false;
				tablo2.GetComponent<Rigidbody>().isKinematic=false;
				forceuygula=true;
				
				
				tablo1.GetComponent<Rigidbody>().useGravity=true;
				tablo2.GetComponent<Rigidbody>().useGravity= true;
				
				
				// Pushes the two bodies in opposite directions along z. With the default force
				// mode, a single call acts for one physics step.
				tablo1.GetComponent<Rigidbody>().AddForce(Vector3.back*200);
				tablo2.GetComponent<Rigidbody>().AddForce(Vector3.forward *200);


					AudioSource.PlayClipAtPoint(tablo1ses,tablo1.transform.position);
				AudioSource.PlayClipAtPoint(tablo2ses,tablo2.transform.position);
				

		
				
				transform.position= colliderPos;


			}



			if(sayac==5 && objeDusme==false){


				objeDusme=true;

				AudioSource.PlayClipAtPoint(tansiyon,transform.position);
				StartCoroutine(ColliderObje());
				
			}


			if(sayac==8 && atoyna == false){
			
				AudioSource.PlayClipAtPoint(oyuncakses,oyuncak.transform.position);
				StartCoroutine(AtAnimasyon());
				atoyna=true;
			}


			if(sayac==12 && kapicaldi==false){

				AudioSource.PlayClipAtPoint(kapises,transform.position);

				kapicaldi=true;
			}



		}	
	}

	/// <summary>
	/// Moves the trigger 20 units up for 7.6 seconds, then sets it at colliderPos shifted by -1 in
	/// x and -4 in z, which gives (4, 0, -4) for the example above.
	/// </summary>
	IEnumerator ColliderObje(){

		
		transform.position=new Vector3(transform.position.x,transform.position.y+20,transform.position.z);

		yield return new WaitForSeconds (7.6f);
		
		transform.position=new Vector3(colliderPos.x-1,colliderPos.y,colliderPos.z-4	);
	}


}
