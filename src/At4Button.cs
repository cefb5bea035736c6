/*
 * A five-step rotary control like At1Button, but for at4. Clicks advance i through 1 to 5 and wrap
 * it to 0 at step 5. Each step plays a sound at at4, plays an animation on at1Animation and shows
 * one indicator object. The static at4OK is true only after the first click of a cycle, and
 * AtKafasi1 reads it.
 */
using UnityEngine;

public class At4Button : MonoBehaviour {

	public GameObject at1Animation;
	public int i;
	public bool buttonbool;
	/// <summary>
	/// Static, shared with AtKafasi1. It is true only while the control rests on step 1.
	/// </summary>
	public static bool at4OK;
	
	public AudioClip at4ses,at4ses2,at4ses3,at4ses4,at4ses5;
	
	public GameObject bir,iki,uc,dort,sifir,at4;
	// Use this for initialization
	void Start () {
		at4OK = false;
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
		// The reset at step 5 keeps i within 0 to 5. buttonbool is never set to true in this
		// class.
		if (i<=5&&buttonbool == false) {
			i++;
			if(i==1){
				AudioSource.PlayClipAtPoint (at4ses,at4.gameObject.transform.position);
				// Step 1 is the only step that sets at4OK to true. The second click clears it.
				at4OK = true;
				// Animations by step: 1 "-45", 2 "-90", 3 "90", 4 "45", 5 "00".
				at1Animation.GetComponent<Animation>().Play("-45");
				bir.SetActive (true);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (false);
			
			}
			
			if(i == 2){
				AudioSource.PlayClipAtPoint (at4ses2,at4.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("-90");
				bir.SetActive (false);
				iki.SetActive (true);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (false);
				at4OK = false;
			
			}
			
			if(i == 3){
				AudioSource.PlayClipAtPoint (at4ses3,at4.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("90");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (true);
				dort.SetActive (false);
				sifir.SetActive (false);
				at4OK = false;
			
			}
			
			if(i == 4){
				AudioSource.PlayClipAtPoint (at4ses4,at4.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("45");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (true);
				sifir.SetActive (false);
				at4OK = false;
			
			}
			
			if(i == 5){
				AudioSource.PlayClipAtPoint (at4ses5,at4.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("00");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (true);
				// After this reset, the next click is step 1, which sets at4OK to true again.
				i = 0;
				at4OK = false;
			
			}
			
			
			
		}
	
	}
	
	
}
