using UnityEngine;

/// <summary>
/// colliderTrue is static and reset in Start, so it reflects only the current scene load.
/// </summary>
public class Waypoint2Script : MonoBehaviour {
		public static bool colliderTrue = false;
	// Use this for initialization
	void Start () {
		colliderTrue = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
				// Set once when an Enemy-tagged object first enters; nothing here clears it.
				if (other.gameObject.tag == "Enemy" && !colliderTrue)
						colliderTrue = true;
		}
}
