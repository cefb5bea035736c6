/*
 * Opens a lid once when the player inside this trigger starts a touch on the on-screen button,
 * playing "open" and a sound.
 */
using UnityEngine;

public class WcAynaKapak : MonoBehaviour
{
	public AudioClip kapakses;
	public GUITexture openButton;
	/// <summary>
	/// Static and shared; WcAynaFircaAl reads it to make its item collectable. Start resets it.
	/// </summary>
	public static bool kapakacik;
	
	
	private void Start ()
	{
	kapakacik =false;
		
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
					if (Input.GetTouch(i).phase == TouchPhase.Began && kapakacik == false) {
								kapakacik =true;
								GetComponent<Animation>().Play("open"); 
								AudioSource.PlayClipAtPoint(kapakses, transform.position);
						}
				}
				}
			}
			
				}
			
			}
				
		

	}
