/*
 * Plays the ramp animation once when the player presses interact inside the trigger, and shows a
 * notice for 4 s.
 */
using UnityEngine;
using System.Collections;

public class WellRamp : MonoBehaviour 
{
	public bool used;
	public GameObject notif;

	void OnTriggerStay(Collider col)
	{

		if (col.tag == "Player")
	    {
			// Interact is enabled on every stay even after used is set, though further presses do
			// nothing.
			col.GetComponent<Player>().interact.interactable = true;
			if (col.GetComponent<Player>().clicked && used == false) 
			{
				used = true;
				GetComponent<Animator>().Play("WellHandleRamp");
				StartCoroutine(shownotif());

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

	IEnumerator shownotif()
	{
		notif.SetActive(true);
		yield return new WaitForSeconds (4f);
		notif.SetActive(false);
	}
}
