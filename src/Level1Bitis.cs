/*
 * While the Player is inside the trigger, a new touch on openButton plays kapises at this position
 * and loads Scene2.
 */
using UnityEngine;

public class Level1Bitis : MonoBehaviour {
	public GUITexture openButton;
	public AudioClip kapises;
	void Start () {
	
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
						if(Input.GetTouch(a).phase == TouchPhase.Began)
						{
							// PlayClipAtPoint creates its own temporary audio source instead of
							// using one on this object.
							AudioSource.PlayClipAtPoint(kapises, transform.position);
							Application.LoadLevel("Scene2");
						}
					}
					
				}
			}
		}
		
	}
}
