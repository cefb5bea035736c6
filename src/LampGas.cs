/*
 * A refill point for the lamp. A click inside its trigger sets the player's oil to 100, then its
 * light is hidden and it cannot be used for 30 seconds. Until a checkpoint has been reached, it
 * also shows a tip until this point's first refill.
 */
using UnityEngine;
using System.Collections;

public class LampGas : MonoBehaviour {
    public bool used;
    public AudioClip refill;
    public GameObject _light;
    public bool firstgas;
    public GameObject tip;
    bool tipped;
	void OnTriggerStay(Collider col)
    {
        if (col.tag == "Player")
        {
            // First becomes 20 at a checkpoint. Until then, the tip shows on each visit unless
            // this point has already been used once.
            if(PlayerPrefs.GetInt("First") != 20 && !tipped)
            {
                tip.SetActive(true);
            }
            if (!used)
            {
                col.GetComponent<Player>().interact.interactable = true;

                if (col.GetComponent<Player>().clicked == true)
                {
                    used = true;
                    if (PlayerPrefs.GetInt("Audio") == 1)
                    {
                        GetComponent<AudioSource>().PlayOneShot(refill);
                    }
                    tip.SetActive(false);
                    tipped = true;
                    col.GetComponent<Player>().Oil = 100;
                    StartCoroutine(delay());
                }
            }
            else
            {
                col.GetComponent<Player>().interact.interactable = false;
            }
        }
    }
    IEnumerator delay()
    {
        _light.SetActive(false);
        // After 30 seconds the light returns and used is cleared, so the same point can refill the
        // lamp again.
        yield return new WaitForSeconds(30);
        _light.SetActive(true);
        used = false;
    }
    void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {
            tip.SetActive(false);
            col.GetComponent<Player>().interact.interactable = false;
        }
    }
	void Start () {
	
	}
	
	void Update () {
	
	}
}
