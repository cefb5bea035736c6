/*
 * Shows seytanhol1 and plays "sekil1" at 1.5x speed with a sound on the player's first entry, and
 * hides it again on that visit's exit.
 */
using UnityEngine;

public class holses1 : MonoBehaviour
{
	public AudioClip  holses1Clip;
	public bool holses1cal;
	public GameObject seytanhol1;
	public int sayac;
	
	private void Start(){
	
		seytanhol1.SetActive(false);
		holses1cal=false;
	}
	private void Update()
	{
		
	}
	private void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == ("Player")){
			// sayac counts every player entry, so on a second entry it is 2 and neither this block
			// nor the exit handler runs again.
			sayac++;
			if( sayac == 1 && holses1cal==false)
			{
			seytanhol1.SetActive(true);
			seytanhol1.gameObject.GetComponent<Animation>().Play("sekil1");
			seytanhol1.gameObject.GetComponent<Animation>()["sekil1"].speed = 1.5f;
			AudioSource.PlayClipAtPoint(holses1Clip, transform.position);
			holses1cal=true;
			}

			}

	}
	
	private void OnTriggerExit(Collider other) {
		if(other.gameObject.tag == ("Player") && sayac==1 && holses1cal==true){
			
			seytanhol1.gameObject.GetComponent<Animation>().Stop("sekil1");
			seytanhol1.SetActive(false);
}
	}
}
