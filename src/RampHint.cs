/*
 * Shows a hint object while the player is inside the trigger, unless used is set, and hides it
 * when the player leaves.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RampHint : MonoBehaviour 
{
	public GameObject hint;
	public bool used;
	
	void OnTriggerEnter(Collider col)
	{
		
		if (col.tag == "Player")
		{
			if (used == false){
			hint.SetActive(true);
			}
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		if (col.tag == "Player")
		{
			
			hint.SetActive(false);
		}
	}
	
	IEnumerator hints()
	{
		hint.SetActive(true);
		yield return new WaitForSeconds(5f);
		hint.SetActive(false);
	}
	
	
	void Start () 
	{
		
	}
	
	
	void Update () 
	{	
		
	}
}	
