/*
 * Lets the player take the holy cross once. While it is untaken, a click inside the trigger marks
 * the player as holding it and plays a cutscene: the controls are hidden, the view switches to the
 * church camera, the Bible animation and sounds play, and then the player camera returns.
 */
using UnityEngine;
using System.Collections;

public class HolyCross : MonoBehaviour {
    public GameObject item;
    public GameObject Notif;
    public AudioClip book;
    public AudioClip equip;
    public GameObject controls;
    public GameObject churchCam;
    public GameObject playerCam;
    public GameObject CrossButton;
    bool used;
	void Start () {
	}
	

    void OnTriggerStay(Collider col)
    {
        if (col.tag == "Player")
        {
            if (!used)
            {
                col.GetComponent<Player>().interact.interactable = true;

                // A click sets used, so the cross can be taken only once per scene load.
                if (col.GetComponent<Player>().clicked == true)
                {
                    used = true;
                    col.GetComponent<Player>().hasCross = true;
                    StartCoroutine(openBible());
                }
            }
            else
            {
                col.GetComponent<Player>().interact.interactable = false;
            }
        }
    }
    /// <summary>
    /// Timing: 0.5 s before the animation and 8 s on the church camera, then 3 s more before the
    /// controls return, so input is off for 11.5 s.
    /// </summary>
    IEnumerator openBible()
    {
        controls.SetActive(false);
        churchCam.SetActive(true);
        playerCam.SetActive(false);
        yield return new WaitForSeconds(.5f);
        GetComponent<Animator>().Play("Bible");
        GetComponent<AudioSource>().PlayOneShot(book);
        item.SetActive(true);
        yield return new WaitForSeconds(8);
        GetComponent<AudioSource>().PlayOneShot(equip);
        churchCam.SetActive(false);
        playerCam.SetActive(true);
        item.SetActive(false);
        yield return new WaitForSeconds(3);
        controls.SetActive(true);
    }
	void Update () {
	
	}
}
