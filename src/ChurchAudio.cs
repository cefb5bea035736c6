/*
 * Unmutes this object's AudioSource while the player is inside its trigger and mutes it on exit;
 * Start mutes it, so it begins silent.
 */
using UnityEngine;

public class ChurchAudio : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            GetComponent<AudioSource>().mute = false;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {
            GetComponent<AudioSource>().mute = true;
        }
    }
	void Start () {
        GetComponent<AudioSource>().mute = true;
	}
	
	void Update () {
	
	}
}
