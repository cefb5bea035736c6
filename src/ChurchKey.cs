using UnityEngine;
using System.Collections;

public class ChurchKey : MonoBehaviour {
    public bool used;
    public GameObject KeyIcon;
    public AudioClip pickup;
    public GameObject handscare;
    public AudioClip scaresound;
    public AudioClip catscream;

	void Start () {
	
	}
	
	void Update () {
	
	}
    /// <summary>
    /// Runs every physics step while the player overlaps the key; used makes one click take the
    /// key and start the scare once.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if (col.tag == "Player")
        {
 		 	col.GetComponent<Player>().interact.interactable = !used;
			if(!used && col.GetComponent<Player>().clicked == true){
                used = true;
                col.GetComponent<Player>().hasChurchKey = true;
				KeyIcon.SetActive (true);
                col.GetComponent<Player>().interact.interactable = false;
                StartCoroutine(scare());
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

    /// <summary>
    /// The object is hidden after 2.5 seconds; the pickup sound plays at its place, so hiding does
    /// not cut it off.
    /// </summary>
    IEnumerator scare()
    {
        handscare.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(catscream);
        handscare.GetComponent<Animator>().Play("WellHand");
        GetComponent<AudioSource>().PlayOneShot(scaresound);
        yield return new WaitForSeconds(2.5f);
        AudioSource.PlayClipAtPoint(pickup, transform.position);
        gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
    }
}
