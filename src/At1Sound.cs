using UnityEngine;

/// <summary>
/// Only checks for the player tag while it is inside the trigger, and takes no other action.
/// </summary>
public class At1Sound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay(Collider other) {
		
		if (other.gameObject.tag == "Player") {
		}
		
		
		
		
	}
	
	
	
}
