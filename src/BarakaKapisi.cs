/*
 * Plays the door's ouverture animation when the player inside the trigger taps openButton. It
 * plays fermeture when the player leaves, if the door was open.
 */
using UnityEngine;

public class BarakaKapisi : MonoBehaviour {

	public GUITexture openButton;
	public bool kapiAcikmi;

	// Use this for initialization
	void Start () 
	{
		kapiAcikmi = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			if (Input.touches.Length > 0 )
			{
				for(int i = 0; i<Input.touchCount ; i++)
				{
					
					if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch (i).position))
					{
						if(Input.GetTouch(i).phase == TouchPhase.Began) 
						{

							// The flag stops repeated taps from restarting the open crossfade.
							if ( (kapiAcikmi == false) )
							{
								GetComponent<Animation>().CrossFade("ouverture");
								kapiAcikmi = true;
							}
						}
					}
				}
			}
		
		}
		
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player" ) 
		{
			// Closing only when the door is open avoids a close animation on a closed door.
			if(kapiAcikmi == true)
			{
				GetComponent<Animation>().CrossFade("fermeture");
				kapiAcikmi = false;
			}
			
		}
	}
}
