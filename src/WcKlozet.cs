/*
 * Opens a toilet lid on a button tap while the player is inside the trigger and closes it when the
 * player leaves. Unlike Wc2KlozetKapak, its open flag is per instance and it shows no label.
 */
using UnityEngine;

public class WcKlozet : MonoBehaviour
{
	public GUITexture openButton;
	public bool klozetkapiacikmi;
	public AudioClip klozetkapiacma;
	public AudioClip klozetkapikapatma;
	private void Start ()
	{
	klozetkapiacikmi =false;
		
	}
	private void Update()
	{
		
	}
private void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player") {
			if(Input.touches.Length>0)
			{
				for (int i = 0; i < Input.touchCount; ++i)
				{
					if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) )

				{
					// Only a touch in its Began phase counts, and only while closed, so holding
					// the finger neither replays the sound nor restarts "clapetOpen".
					if (Input.GetTouch(i).phase == TouchPhase.Began && klozetkapiacikmi == false) {
								AudioSource.PlayClipAtPoint(klozetkapiacma, transform.position);
								GetComponent<Animation>().CrossFade("clapetOpen");
								klozetkapiacikmi =true;
						}
				}
				}
			}
			}
			
		
		
		}
		
		private void OnTriggerExit(Collider other) {
			if (other.gameObject.tag == "Player" && klozetkapiacikmi == true){
					AudioSource.PlayClipAtPoint(klozetkapikapatma, transform.position);
					GetComponent<Animation>().Play("clapetClose");
					klozetkapiacikmi =false;
			}
		
		
		
		}

	}
