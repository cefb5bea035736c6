/*
 * Counts each time the player enters this trigger and plays three one-time events at set counts.
 * On the first entry, KizCikar shows kiz for 0.4 s with a 4x-speed animation and a sound. On the
 * fourth entry, KizKapat shows kiz2 walking for 5.5 s, and this object is lifted to y 50 until
 * KizKapat puts it back. On the tenth entry a single sound plays. Update eases kiz2 toward
 * kizsonPos while the count is 4 and the walk has started.
 */
using UnityEngine;
using System.Collections;

public class AltkatHol : MonoBehaviour {
	
	public GameObject kiz;
	public AudioClip kizses;
	public bool kizcikti;
	public int sayac;
	
	public GameObject kiz2;
	public AudioClip kizses2;
	public bool kizcikti2;
	/// <summary>
	/// Target for kiz2's drift: its starting position moved 14 units back along z, computed once in
	/// Start.
	/// </summary>
	public Vector3 kizsonPos;
	
	public AudioClip ses;
	public bool sescaldi;
	public Vector3 baslangicposCol;
	
	// Use this for initialization
	void Start () {
		kizcikti = false;
		kizcikti2 = false;
		kiz.SetActive(false);
		kiz2.SetActive(false);
		kizsonPos = new Vector3 (kiz2.transform.position.x, kiz2.transform.position.y,kiz2.transform.position.z-14f);
		sescaldi = false;
		
		// Saved so that KizKapat can return this object here after it has been lifted to y 50.
		baslangicposCol = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (sayac == 4 && kizcikti2) {
			// The Lerp factor is deltaTime/3, so each frame covers a small share of the remaining
			// distance and the motion slows as it nears the target. At 60 fps the share is about
			// 0.56%. Any further entry moves sayac past 4 and stops the drift.
			kiz2.transform.position = Vector3.Lerp (kiz2.transform.position, kizsonPos, Time.deltaTime/3f);
		}
	}
	
	IEnumerator KizCikar(){
		kiz.SetActive (true);
		kiz.GetComponent<Animation>() ["duvar_kalkma"].speed = 4f;
		kiz.GetComponent<Animation> ().Play ("duvar_kalkma");
		AudioSource.PlayClipAtPoint (kizses, kiz.transform.position);
		yield return new WaitForSeconds (0.4f);
		kiz.SetActive (false);
		kizcikti = true;
	}
	
	IEnumerator KizKapat(){
		
		kiz2.SetActive (true);
		AudioSource.PlayClipAtPoint (kizses2, kiz2.transform.position);
		kiz2.GetComponent<Animation> () ["duvar_yurume"].speed = 2f;
		kiz2.GetComponent<Animation> ().Play ("duvar_yurume");
		yield return new WaitForSeconds (5.5f);
		kiz2.GetComponent<Animation> ().Stop ("duvar_yurume");
		kiz2.SetActive (false);
		// Putting the object back lets the player enter the trigger again, which is how sayac can
		// go on to reach 10.
		transform.position = baslangicposCol;
	}

	
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			// sayac is never reset, so each event can fire only at its exact count.
			sayac++;
			
			if (sayac == 1 && kizcikti ==false) {
				StartCoroutine (KizCikar ());
				
			}
			
			if (sayac == 4 && kizcikti2== false) {
				StartCoroutine (KizKapat ());
				kizcikti2=true;
				// Raising the object to y 50 takes the trigger away from the player for the 5.5 s
				// that KizKapat waits.
				transform.position = new Vector3(transform.position.x,50f,transform.position.z);
				
			}
			
			if (sayac == 10 && sescaldi ==false) {
				AudioSource.PlayClipAtPoint (ses, transform.position);
				sescaldi=true;
			}
			

		}
		
		
		
		
	}
}
