/*
 * Plays a door-opening sound and animation once when the player, inside this trigger, taps an
 * on-screen button. kapiAcikmi then stays true, since nothing here closes the door or resets the
 * flag.
 */
using UnityEngine;

[SerializeAll]
public class churchDoor : MonoBehaviour {

public GUITexture openButton;
public AudioClip kapises;
	
	public bool kapiAcikmi;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerStay(Collider other)
	{

		
		if(other.gameObject.tag=="Player"){	
		
			if(Input.touches.Length > 0)
			{
				for(int a=0;a<Input.touchCount;a++)
				{	if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position))
					{
						if(Input.GetTouch(a).phase == TouchPhase.Began && kapiAcikmi==false)
						{
						AudioSource.PlayClipAtPoint(kapises,transform.position,1);
							GetComponent<Animation>().Play("Armature.001|ArmatureAction");
							kapiAcikmi=true; }
					}
				}
			}
		}


		
	}
}
