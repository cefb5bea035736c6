/*
 * An item that can be picked up only after WcAynaKapak.kapakacik is set: until then its collider
 * is solid, afterwards a trigger. A tap on the button while the player is inside records the
 * pickup in the static k1 and anahtarAl and moves the object to y = 2000.
 */
using UnityEngine;

public class WcAynaFircaAl : MonoBehaviour
{
	public GUITexture openButton;
	public static int k1;
	public AudioClip itemAlma;

	public static bool anahtarAl =false;
	private void Start ()
	{
	// k1 is static, so Start can restore anahtarAl from a pickup made earlier in the session.
	if(k1 ==0)
	{
		anahtarAl =false;
		}

	if(k1 ==1)
			{
		anahtarAl =true;
			}

			GetComponent<Collider>().isTrigger = false;
	}

		

	
	private void Update()
	{
	if(WcAynaKapak.kapakacik == true)
		{
			GetComponent<Collider>().isTrigger = true;

		}
	}
	
		private void OnTriggerStay(Collider other) {
		if (other.gameObject.tag != "Player")
		{
			return;
		}
	
	if(Input.touches.Length>0)
	{
		for (int i = 0; i < Input.touchCount; ++i)
		{
			if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) )

		{
			if (Input.GetTouch(i).phase == TouchPhase.Began && WcAynaKapak.kapakacik == true) {
						k1 = 1;
					if(k1 == 1)
						{

						anahtarAl=true;
						AudioSource.PlayClipAtPoint(itemAlma, transform.position, 0.06f);
								
						}
					transform.position = new Vector3 (0,2000,0);		  	
				
				}
		}
		}
	}
	}



}
