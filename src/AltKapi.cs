/*
 * Opens a door by animation when the player, standing in its trigger, taps an on-screen button,
 * but only once the static flag AltkatKey.anahtarAl is set. Without that flag, a locked-door label
 * and sound come up instead. Leaving the trigger closes an open door and hides the label, and
 * kapiacikmi keeps the open and close steps from repeating.
 */
using UnityEngine;

public class AltKapi : MonoBehaviour {
	public UILabel altkatkapilabel;
	public GameObject altkatkapilabelSetActive;
	public GUITexture openButton;
	public bool kapiacikmi;
	public AudioClip kapiacma;
	public AudioClip kapikapatma;
	public AudioClip kapikilit;

	// Use this for initialization
	void Start () {
		kapiacikmi = false;
		altkatkapilabelSetActive.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
						if (Input.touches.Length > 0) {
								for (int a = 0; a < Input.touchCount; a++) {
										if (openButton.GetComponent<GUITexture>().HitTest (Input.GetTouch (a).position)) {
												// Only the Began phase counts, so a held finger
												// opens the door once. kapiacikmi being false stops
												// a second tap from replaying the opening.
												if (Input.GetTouch (a).phase == TouchPhase.Began && AltkatKey.anahtarAl && kapiacikmi ==false) {
													
													GetComponent<Animation>(). CrossFade("ouverture");
													AudioSource.PlayClipAtPoint(kapiacma,transform.position,0.5f);
														kapiacikmi =true;
												
														}

						// This locked branch also sits inside the button hit test, so it needs a
						// tap on the button and fires again on every new tap.
						if (Input.GetTouch (a).phase == TouchPhase.Began && AltkatKey.anahtarAl==false) {
							
							altkatkapilabelSetActive.SetActive(true);
							AudioSource.PlayClipAtPoint(kapikilit,transform.position,0.5f);
							
						}

										}
								}
						}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
						if (kapiacikmi) {
							AudioSource.PlayClipAtPoint (kapikapatma, transform.position,0.5f);
				GetComponent<Animation> ().Play ("fermeture");
								kapiacikmi = false;
						}
			altkatkapilabelSetActive.SetActive(false);
				}
		}


}
