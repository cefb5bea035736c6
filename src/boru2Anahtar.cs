using UnityEngine;

[SerializeAll]
public class boru2Anahtar : MonoBehaviour {

/// <summary>
/// Static, so every instance and other scripts share one flag, and each Start resets it to false.
/// </summary>
public static bool anahtarAl2;
public GUITexture openButton;
public AudioClip itemses;

	public GameObject shell;
	// Use this for initialization
	void Start () {
	anahtarAl2=false;
		shell.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other)
	{
	
		
		if(other.gameObject.tag=="Player"){	
		
			shell.SetActive(true);

			// Only a touch whose phase is Began on the button counts, so holding a finger down
			// picks the item up once.
			if(Input.touches.Length > 0)
			{
				for(int a=0;a<Input.touchCount;a++)
				{	if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position))
					{
						if(Input.GetTouch(a).phase == TouchPhase.Began)
						{


							shell.SetActive(false);
							// The pickup sound plays where the item was, before it is deactivated
							// and moved away.
							AudioSource.PlayClipAtPoint(itemses,transform.position,0.7f);
							gameObject.SetActive(false);
							transform.position= new Vector3(0,0+2000,0);
							anahtarAl2=true; 
							
						}
					}
				}
			}
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
						shell.SetActive(false);
				}

	}
}
