/*
 * Plays the paint can's lid animation when the player inside the trigger taps openButton.
 */
using UnityEngine;

public class BoyaKutusu : MonoBehaviour {

	public GUITexture openButton;
	bool boyaKapakAcikmi;

	// Use this for initialization
	void Start () 
	{
		boyaKapakAcikmi = false;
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
							// boyaKapakAcikmi is never set back to false, so the lid opens at most
							// once.
							if ( (boyaKapakAcikmi == false) )
							{
								GetComponent<Animation>().CrossFade("Take 001");
								boyaKapakAcikmi = true;
							}


						}
					}
				}
			}
		}

	}


}
