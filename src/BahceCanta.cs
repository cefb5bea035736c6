/*
 * While the player is inside this trigger, tapping openButton plays the bag's open animation once
 * and shows the note. Leaving the trigger hides the note again.
 */
using UnityEngine;

public class BahceCanta : MonoBehaviour {

	public UITexture cantaNot;
	public GameObject cantaNotActive;
	public GUITexture openButton;
	private bool cantaAcikmi;

	// Use this for initialization
	void Start () 
	{
		cantaAcikmi = false;
		cantaNotActive.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			// Only touches that begin on openButton count, so holding a finger on it does not
			// retrigger.
			if (Input.touches.Length > 0)
			{
				for(int i = 0; i<Input.touchCount ; i++)
				{
					
					if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch (i).position))
					{
						if(Input.GetTouch(i).phase == TouchPhase.Began) 
						{
							if ( (cantaAcikmi == false) )
							{
								GetComponent<Animation>().CrossFade("open");
								cantaNotActive.SetActive(true);
								cantaAcikmi = true;
							}
							
							// This also runs right after the first tap, and later taps only show
							// the note again.
							if ( (cantaAcikmi == true) )
							{
								cantaNotActive.SetActive(true);
							}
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
			cantaNotActive.SetActive(false);
		}

	}


}
