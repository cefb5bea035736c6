/*
 * Handles a pickup item in the world through its trigger. While the player stands inside and the
 * item is unused, the player's interact button is enabled. A click marks the item used, plays a
 * sound if audio is on and applies the gate-pipe or well-handle effect. The item then hides its
 * mesh, shows a notice for 2 s and destroys itself. Leaving the trigger disables the button again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PipePickups : MonoBehaviour 
{
	public bool used;
	public GameObject Notif;
	public AudioClip pickup;

	public bool GatePipe;
	public bool WellPipe;

	void Start () 
	{


	}


	void OnTriggerStay(Collider col)
	{

		if (col.tag == "Player")
		{
			if (used == false ) 
			{
				col.GetComponent<Player>().interact.interactable = true;
				// Player.clicked stays true for only about two frames after the button press, so
				// the pickup fires in the trigger step that sees it, and used blocks any repeat.
				if (used == false && col.GetComponent<Player>().clicked){
					used = true;
					if (PlayerPrefs.GetInt("Audio")==1){
					GetComponent<AudioSource>().PlayOneShot(pickup);}
					Pickup (col.gameObject);
					StartCoroutine(shownotif());
					gameObject.GetComponent<MeshRenderer>().enabled = false;

				}
			}
			else {
				col.GetComponent<Player>().interact.interactable = false;
			}
		}
	}
	
	void OnTriggerExit(Collider col)
	{

		if (col.tag == "Player")
		{

			col.GetComponent<Player>().interact.interactable = false;				
		}
	}
	
	/// <summary>
	/// GatePipe is checked first, so an item with both flags acts as the gate pipe; with neither
	/// flag set, only the sound, notice and hiding happen.
	/// </summary>
	void Pickup (GameObject play) //01 is the pipe, 02 is the well handle
	{
		if (GatePipe){
			play.GetComponent<Player>().OpenGardenGate = true;
			play.GetComponent<Player>().pipe.gameObject.SetActive(true);
			PlayerPrefs.SetInt("HavePipe1",1);
			
		}

		else if (WellPipe){
			GetComponentInChildren<Light>().gameObject.SetActive(false);
			play.GetComponent<Player>().hasWellHandle = true;
			PlayerPrefs.SetInt("HavePipe2",1);
			
		}

		else {

		}

	}

	/// <summary>
	/// The mesh is already hidden, so the object remains as an invisible trigger during the 2 s
	/// notice and is then destroyed.
	/// </summary>
	IEnumerator shownotif()
	{
		Notif.SetActive(true);
		yield return new WaitForSeconds (2f);
		Notif.SetActive(false);
		Destroy (gameObject);
	}


	void Update () 
	{	
	
	}
}	
