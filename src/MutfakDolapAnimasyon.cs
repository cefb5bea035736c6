/*
 * Shakes a cupboard when the player is inside its trigger. On the first entry three clips play at
 * three of the objects; on the first physics step inside, a sped-up animation and a looping sound
 * start while a coroutine knocks six rigidbodies. dolapSallandi latches after the first shake and
 * is also set on exit, so the shake happens once, and leaving the trigger stops the animation and
 * the loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MutfakDolapAnimasyon : MonoBehaviour 
{
    public GameObject object1;
    public GameObject object2;
    public GameObject object3;
    public GameObject object4;
    public GameObject object5;
    public GameObject object6;

    public AudioClip ses1;
    public AudioClip ses2;
    public AudioClip ses3;
    public AudioClip dolapses;






    /// <summary>
    /// OnTriggerStay sets this directly after starting the coroutine, so the 0.3 second wait inside
    /// the coroutine leaves no gap for a second shake.
    /// </summary>
    private bool dolapSallandi;

	// Use this for initialization
	void Start () 
    {   
        dolapSallandi = false;
	}

    /// <summary>
    /// Pushes every object backward except object4, which is pushed forward.
    /// </summary>
    IEnumerator DolapSalla()
    {
        // These forces are applied in the coroutine's first step, in the same frame as
        // StartCoroutine.
        object1.GetComponent<Rigidbody>().AddForce(-object1.transform.forward * 16.0f);
        object2.GetComponent<Rigidbody>().AddForce(-object2.transform.forward * 21.0f);
        object3.GetComponent<Rigidbody>().AddForce(-object3.transform.forward * 16.0f);
        object4.GetComponent<Rigidbody>().AddForce(object4.transform.forward * 18.0f);
        object5.GetComponent<Rigidbody>().AddForce(-object5.transform.forward * 18.0f);
        object6.GetComponent<Rigidbody>().AddForce(-object6.transform.forward * 12.0f);
        yield return new WaitForSeconds(0.3f);

        dolapSallandi = true;

    }
	
	// Update is called once per frame
	void Update () 
    {
	}

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            
            // OnTriggerEnter runs before the first OnTriggerStay, so these clips play on the first
            // entry, while the flag is still false.
            if(dolapSallandi == false)
            {
                
            
            AudioSource.PlayClipAtPoint(ses1, object1.transform.position, 1.0f);
            AudioSource.PlayClipAtPoint(ses2, object2.transform.position, 1.0f);
            AudioSource.PlayClipAtPoint(ses3, object3.transform.position, 1.0f);


            }
        }
    }

    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {

            // OnTriggerStay runs every physics step; the flag set here shakes the cupboard once.
            if (dolapSallandi == false)
            {

                // A speed of 6 plays the clip six times faster than its authored rate; it is set
                // on the state before Play.
                GetComponent<Animation>()["dolapAnime"].speed = 6.0f;
                GetComponent<Animation>().Play("dolapAnime");
                GetComponent<AudioSource>().clip = dolapses;
                GetComponent<AudioSource>().loop = true;
                GetComponent<AudioSource>().Play();
                StartCoroutine(DolapSalla());
                dolapSallandi = true;

            }
        }
    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            GetComponent<Animation>().Stop();
            GetComponent<AudioSource>().Stop();
            // Setting the flag on exit keeps the shake from starting later even if the player
            // leaves before any OnTriggerStay ran.
            dolapSallandi = true;
        }
    }
}
