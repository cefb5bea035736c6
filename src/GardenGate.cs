/*
 * Controls the garden gate. A click inside its trigger opens it if the player is able to open it,
 * and otherwise plays the locked animation. The open state is saved under Gateopen01, so the gate
 * starts open in later loads.
 */
using UnityEngine;

public class GardenGate : MonoBehaviour {

    public bool open;
    public AudioClip opensound;
    public AudioClip lockedsound;

    void Awake()
    {
        // This runs in Awake, so a gate opened in an earlier session is already open, and open
        // already blocks interaction, before the player reaches it.
        if (PlayerPrefs.GetInt("Gateopen01") == 1)
        {
            GetComponent<Animation>().CrossFade("unlockedAndOpen");
            open = true;
        }
    }
	void OnTriggerStay (Collider other) {
        
        
        if (other.gameObject.tag == "Player")
        {
            if (!open)
            {
                other.GetComponent<Player>().interact.interactable = true;
                if (other.GetComponent<Player>().clicked == true)
                {
                    if (other.GetComponent<Player>().OpenGardenGate == true)
                    {
                        // Opening hides the player's pipe and saves the state. Sounds play only
                        // when the Audio preference is 1.
                        open = true;
                        GetComponent<Animation>().CrossFade("unlockedAndOpen");
                        other.GetComponent<Player>().pipe.gameObject.SetActive(false);
                        if (PlayerPrefs.GetInt("Audio") == 1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(opensound);
                        }

                        PlayerPrefs.SetInt("Gateopen01", 1);
                    }
                    else
                    {
                        GetComponent<Animation>().CrossFade("locked");
                        if (PlayerPrefs.GetInt("Audio") == 1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(lockedsound);
                        }
                    }
                }
            }
            else
            {
                other.GetComponent<Player>().interact.interactable = false;
            }
            
        }
	}
    void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {
            // Leaving the trigger always hides the interact control, whatever the gate's state.
            col.GetComponent<Player>().interact.interactable = false;
        }
    }
	void Start () {
	
	}
	
	void Update () {
	
	}
}
