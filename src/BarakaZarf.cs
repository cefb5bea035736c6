/*
 * Shows the note when the player inside the trigger taps openButton, and hides it when the player
 * leaves.
 */
using UnityEngine;

public class BarakaZarf : MonoBehaviour {

	public GUITexture openButton;
	public UITexture barakaNot;
	public GameObject barakaNotSetActive;

	// Use this for initialization
	void Start () 
	{
		barakaNotSetActive.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			if (Input.touches.Length > 0)
			{
				for(int i = 0; i<Input.touchCount ; i++)
				{
					
					if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch (i).position))
					{
						if(Input.GetTouch(i).phase == TouchPhase.Began) 
						{
							// There is no flag here, because activating an object that is already
							// active changes nothing.
							barakaNotSetActive.SetActive(true);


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
			barakaNotSetActive.SetActive(false);
		}
		
	}
}
