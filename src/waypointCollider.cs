/*
 * Sets the static colliderTrue once any Enemy-tagged collider enters this trigger; only Start
 * clears it.
 */
using UnityEngine;
[SerializeAll]
public class waypointCollider : MonoBehaviour {
	
	public static bool colliderTrue;

	void Start () {
		colliderTrue = false;
	}
	

	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.gameObject.tag == "Enemy" && colliderTrue == false) {
			colliderTrue = true;
			}
		}
	}
