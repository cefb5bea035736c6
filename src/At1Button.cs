/*
 * Runs a five-step rotary control. Each OnClick advances i from 1 to 5 and then wraps it back to
 * 0. Each step plays its own sound at at1, plays an animation on at1Animation, and shows the one
 * indicator object that matches the step. The static at1OK is true only after the second click.
 * AtKafasi1 reads it together with the other At*OK flags.
 */
using UnityEngine;

public class At1Button : MonoBehaviour {

	public GameObject at1Animation;
	public int i;
	public bool buttonbool;
	/// <summary>
	/// Static, so it is shared with AtKafasi1. It is reset only in Start and by steps other than 2.
	/// </summary>
	public static bool at1OK;
	
	public AudioClip at1ses,at1ses2,at1ses3,at1ses4,at1ses5;
	
	public GameObject bir,iki,uc,dort,sifir,at1;
	// Use this for initialization
	void Start () {
		at1OK = false;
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
		// Since step 5 sets i back to 0, i stays between 0 and 5. buttonbool is only ever set to
		// false in this class, so this check always passes here.
		if (i<=5&&buttonbool == false) {
			i++;
			// Trace: clicks 1 to 5 play "-45", "-90", "90", "45" and "00", and show bir, iki, uc,
			// dort and sifir in turn.
			if(i==1){
				AudioSource.PlayClipAtPoint (at1ses,at1.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("-45");
				bir.SetActive (true);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (false);
				at1OK = false;
			
			}
			
			if(i == 2){
				AudioSource.PlayClipAtPoint (at1ses2,at1.gameObject.transform.position);
				// This is the only step that sets at1OK to true. The next click clears it again.
				at1OK = true;
				at1Animation.GetComponent<Animation>().Play("-90");
				bir.SetActive (false);
				iki.SetActive (true);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (false);
			
			}
			
			if(i == 3){
				AudioSource.PlayClipAtPoint (at1ses3,at1.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("90");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (true);
				dort.SetActive (false);
				sifir.SetActive (false);
				at1OK = false;
			
			}
			
			if(i == 4){
				AudioSource.PlayClipAtPoint (at1ses4,at1.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("45");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (true);
				sifir.SetActive (false);
				at1OK = false;
			
			}
			
			if(i == 5){
				AudioSource.PlayClipAtPoint (at1ses5,at1.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("00");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (true);
				// The reset means the sixth click starts the cycle again at step 1.
				i = 0;
				at1OK = false;
			
			}
			
			
			
		}
		
	}
	
	
}
