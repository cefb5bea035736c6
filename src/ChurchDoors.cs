/*
 * Lets the player open the church doors from inside their trigger. While the doors are closed, the
 * interact control is enabled, and a click either opens them with the church key or plays the
 * locked sound and shows the locked notice. Leaving the trigger hides the interact control and the
 * notice.
 */
using UnityEngine;

public class ChurchDoors : MonoBehaviour {

    public bool open;
    public AudioClip opensound;
    public AudioClip locksound;
    public GameObject islocked;
    public GameObject keyicon;

    void Awake()
    {
    }

	void OnTriggerStay (Collider other) {
        
        
        if (other.gameObject.tag == "Player")
        {
            if (!open)
            {
                other.GetComponent<Player>().interact.interactable = true;

                if (other.GetComponent<Player>().clicked == true)
                {

                    if (other.GetComponent<Player>().hasChurchKey == true)
                    {
                        // Open is set first, so later physics steps take the else branch and the
                        // opening sound, key removal and animation happen once.
                        open = true;
                        keyicon.SetActive(false);
                        GetComponent<AudioSource>().PlayOneShot(opensound);
                        other.GetComponent<Player>().Key.SetActive(false);
                        GetComponent<Animation>().Play("Armature.001|ArmatureAction");
                    }
                    else
                    {
                        GetComponent<AudioSource>().PlayOneShot(locksound);
                        islocked.SetActive(true);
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
            col.GetComponent<Player>().interact.interactable = false;
            islocked.SetActive(false);
        }
    }
}
