/*
 * Saves a LevelSerializer checkpoint each time a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class CheckpointScript : MonoBehaviour {
	void Start () {

	}

	void Update () {

	}

	void OnTriggerEnter(Collider other) {

		if (other.gameObject.tag == "Player") {
			LevelSerializer.Checkpoint ();
		}
	}
}
