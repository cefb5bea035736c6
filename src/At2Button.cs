/*
 * Runs the same five-step control as At1Button, but for at2. Each click advances i through 1 to 5
 * and wraps to 0 at step 5. Each step plays a sound at at2, plays an animation on at1Animation and
 * shows one indicator object. The static at2OK is true only after the fourth click, and AtKafasi1
 * reads it.
 */
using UnityEngine;

public class At2Button : MonoBehaviour {

	public GameObject at1Animation;
	public int i;
	public bool buttonbool;
	/// <summary>
	/// Static, shared with AtKafasi1. It is true only while the control rests on step 4.
	/// </summary>
	public static bool at2OK;
	
	public AudioClip at2ses,at2ses2,at2ses3,at2ses4,at2ses5;
	
	public GameObject bir,iki,uc,dort,sifir,at2;
	// Use this for initialization
	void Start () {
		at2OK = false;
		buttonbool = false;
		i = 0;
		
		bir.SetActive (false);
		iki.SetActive (false);
		uc.SetActive (false);
		dort.SetActive (false);
		sifir.SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick(){
		// i is kept between 0 and 5 by the reset at step 5. buttonbool is never set to true in
		// this class.
		if (i<=5&&buttonbool == false) {
			i++;
			// Animations by step: 1 "-45", 2 "-90", 3 "90", 4 "45", 5 "00".
			if(i==1){
				AudioSource.PlayClipAtPoint (at2ses,at2.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("-45");
				bir.SetActive (true);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (false);
				at2OK = false;
			
			}
			
			if(i == 2){
				AudioSource.PlayClipAtPoint (at2ses2,at2.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("-90");
				bir.SetActive (false);
				iki.SetActive (true);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (false);
				at2OK = false;
			
			}
			
			if(i == 3){
				AudioSource.PlayClipAtPoint (at2ses3,at2.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("90");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (true);
				dort.SetActive (false);
				sifir.SetActive (false);
				at2OK = false;
			
			}
			
			if(i == 4){
				// Step 4 is the only step that makes at2OK true. The next click, step 5, sets it
				// to false and sends the control back to its start.
				at2OK = true;
				AudioSource.PlayClipAtPoint (at2ses4,at2.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("45");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (true);
				sifir.SetActive (false);
				
				
			
			}
			
			if(i == 5){
				AudioSource.PlayClipAtPoint (at2ses5,at2.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("00");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (true);
				// After this reset, the next click is step 1 again, with bir shown and at2OK
				// false.
				i = 0;
				at2OK = false;
			
			}
			
			
			
		}
	
	}
	
	
}
