/*
 * A two-step well that works only once boru2Anahtar.anahtarAl2 is set. The Player's first new
 * touch on openButton plays descente. The next touch queues remontee and sets the static
 * kuyuMakara flag, which KuyuMakara reads and clears.
 */
using UnityEngine;

public class Kuyu : MonoBehaviour {
	public GUITexture openButton;
	public static bool kuyuMakara;
	bool kuyuKovaCekme;
	/// <summary>
	/// Tells whether the bucket is down, so that successive taps alternate between the two
	/// branches.
	/// </summary>
	bool lowered;

	void Start () {
		kuyuMakara=false;
		kuyuKovaCekme=false;
	}
	
	void Update () {
	}
	

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			if(Input.touches.Length == 0)
			{
			}
			else
			{
				for(int a=0; a < Input.touchCount; a++)
				{
					if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position))
					{	
						if(Input.GetTouch(a).phase == TouchPhase.Began && boru2Anahtar.anahtarAl2 && !kuyuMakara && !lowered)
						{
							
							GetComponent<Animation>().CrossFade("descente");
							kuyuKovaCekme = true;
							lowered = true;
							
						}
						else if(Input.GetTouch(a).phase == TouchPhase.Began && boru2Anahtar.anahtarAl2 && lowered && !kuyuMakara)
						{
							// CompleteOthers waits for descente to finish, then remontee blends in
							// over 0.5 seconds.
							GetComponent<Animation>().CrossFadeQueued("remontee",0.5f,QueueMode.CompleteOthers);
							lowered=false;
							kuyuMakara=true;
						}
					
					}
					
				}
			}
		}
		
	}
	
	void OnTriggerExit(Collider other)
	{
		
	}
}
