/*
 * A door that opens with "ouverture" and an opening clip when the player inside the trigger taps
 * the on-screen button, and closes with "fermeture" and a closing clip when the player leaves,
 * both at half volume.
 */
using UnityEngine;

public class WorkingRoomKapi : MonoBehaviour
{
	public GUITexture openButton;
	public bool kapiacikmi;
	public AudioClip kapiacma;
	public AudioClip kapikapatma;
			
			private void Start ()
			{
			kapiacikmi =false;
				
			}
			
	private void Update()
			{
				
			}
	private void OnTriggerStay(Collider other){

		if (other.gameObject.tag == "Player")
			{
				if(Input.touches.Length>0)
				{
				for (int i = 0; i < Input.touchCount; ++i)
				{
				// Every active touch is tested against the button, so any finger can press it.
				if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) )
				{
				if (Input.GetTouch(i).phase == TouchPhase.Began && kapiacikmi==false) {
				AudioSource.PlayClipAtPoint(kapiacma,transform.position,0.5f);
				GetComponent<Animation>().CrossFade("ouverture");
				kapiacikmi=true;
						}
				}
				}
			}
			}
	}
	private void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "Player" && kapiacikmi == true)
				
		{
		AudioSource.PlayClipAtPoint(kapikapatma,transform.position,0.5f);
		GetComponent<Animation>().Play("fermeture");
		kapiacikmi=false;
		}
	}

}
