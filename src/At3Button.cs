/*
 * A five-step rotary control like At1Button, but for at3. Clicks advance i through 1 to 5 and wrap
 * it to 0 at step 5. Each step plays a sound and an animation on at1Animation and shows one of
 * bir, iki, uc, dort or sifir. The static at3OK is true only after the third click, and AtKafasi1
 * reads it.
 */
using UnityEngine;

public class At3Button : MonoBehaviour {

	public GameObject at1Animation;
	public int i;
	public bool buttonbool;
	/// <summary>
	/// Static, shared with AtKafasi1. It is true only while the control rests on step 3.
	/// </summary>
	public static bool at3OK;
	
	public AudioClip at3ses,at3ses2,at3ses3,at3ses4,at3ses5;
	
	public GameObject bir,iki,uc,dort,sifir,at3;
	// Use this for initialization
	void Start () {
		at3OK = false;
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
			// Animations by step: 1 "-45", 2 "-90", 3 "90", 4 "45", 5 "00".
			if(i==1){
				AudioSource.PlayClipAtPoint (at3ses,at3.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("-45");
				bir.SetActive (true);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (false);
				at3OK = false;
			
			}
			
			if(i == 2){
				AudioSource.PlayClipAtPoint (at3ses2,at3.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("-90");
				bir.SetActive (false);
				iki.SetActive (true);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (false);
				at3OK = false;
			
			}
			
			if(i == 3){
				// Step 3 is the only step that sets at3OK to true. Step 4 clears it.
				at3OK = true;
				AudioSource.PlayClipAtPoint (at3ses3,at3.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("90");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (true);
				dort.SetActive (false);
				sifir.SetActive (false);
			
			}
			
			if(i == 4){
				// This step plays its sound at this object's own position, not at at3's position.
				AudioSource.PlayClipAtPoint (at3ses4,transform.position);
				at1Animation.GetComponent<Animation>().Play("45");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (true);
				sifir.SetActive (false);
				at3OK = false;
			
			}
			
			if(i == 5){
				AudioSource.PlayClipAtPoint (at3ses5,at3.gameObject.transform.position);
				at1Animation.GetComponent<Animation>().Play("00");
				bir.SetActive (false);
				iki.SetActive (false);
				uc.SetActive (false);
				dort.SetActive (false);
				sifir.SetActive (true);
				// The next click after this reset starts again at step 1.
				i = 0;
				at3OK = false;
			
			}
			
			
			
		}
	
	}
	
	
}
