/*
 * Lets the player pick up an item by tapping an on-screen button inside this trigger. The pickup
 * plays a sound, moves the object away, sets the static anahtarAl flag and shows a notice object
 * for 4 seconds. An indicator shows while the player is inside.
 */
using UnityEngine;
using System.Collections;

[SerializeAll]
public class boruAnahtar : MonoBehaviour {

public static bool anahtarAl;
public GUITexture openButton;
public UILabel demirkapiAnahtar;
public GameObject demirkapiActive;
public AudioClip itemses;

	public GameObject indicator;
	// Use this for initialization
	void Start () {
		anahtarAl = false;
		demirkapiActive.SetActive(false);
		indicator.SetActive (false);

	}

	
	void OnTriggerStay(Collider other)
	{
	
		
		if(other.gameObject.tag=="Player"){
		
			indicator.SetActive(true);

			if(Input.touches.Length > 0)
			{
				for(int a=0;a<Input.touchCount;a++)
				{	if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position))
					{
						if(Input.GetTouch(a).phase == TouchPhase.Began && anahtarAl==false)
						{
							AudioSource.PlayClipAtPoint(itemses,transform.position,0.7f);
							// Moving the object instead of deactivating it keeps it active, which
							// the 4-second coroutine needs, because a deactivated object stops its
							// coroutines.
							transform.position=new Vector3(0,0+2000,0);
							StartCoroutine (wrenchpickup());
							anahtarAl=true;
							
						}
					}
				}
			}
		}
		}
		IEnumerator wrenchpickup(){
			demirkapiActive.SetActive(true);
			yield return new WaitForSeconds (4);
			demirkapiActive.SetActive(false);

		}
		void OnTriggerExit(Collider other)
		{
		

		if (other.gameObject.tag == "Player") {
			indicator.SetActive(false);
		}
	}	}
