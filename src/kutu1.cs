/*
 * Opens a box once when the player inside this trigger starts a touch on the on-screen button,
 * playing "open" and a sound; kutuacik is per instance and nothing closes the box again.
 */
using UnityEngine;

public class kutu1 : MonoBehaviour
{
	public AudioClip kutuses;
	public GUITexture openButton;
	public bool kutuacik;
	private void Start ()
	{
	kutuacik =false;
		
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
					if (Input.GetTouch(i).phase == TouchPhase.Began && kutuacik == false) {
								kutuacik =true;
						GetComponent<Animation>().Play("open");
						AudioSource.PlayClipAtPoint(kutuses, transform.position);
						}
				}
				}
			}
			
				}
			
			}
						

	}
