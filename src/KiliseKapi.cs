/*
 * Opens a door by animation when the player, standing inside this object's trigger, starts a touch
 * on the open button, and closes it when the player leaves the trigger. kapiacikmi tracks whether
 * the door is open, so the opening sound and animation play once per visit and the closing step
 * only runs after an opening.
 */
using UnityEngine;

public class KiliseKapi : MonoBehaviour 
{
    public GUITexture openButton;

    public bool kapiacikmi;

    public AudioClip kapiacma;
    public AudioClip kapikapatma;

	// Use this for initialization

	void Start () 
    {
        kapiacikmi = false;
	}
	
	// Update is called once per frame
	
	void Update () 
    {

	}

    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {

            if (Input.touches.Length > 0)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {

                    if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    {
                        // Only a touch in its Began phase counts, so a finger held on the button
                        // opens the door once instead of on every physics step.
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            if (kapiacikmi == false)
                            {
                                AudioSource.PlayClipAtPoint(kapiacma, transform.position, 0.5f);
                                GetComponent<Animation>().CrossFade("ouverture");

                                kapiacikmi = true;
                            }

                        }

                    }
                }

            }

        }
    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {

            // Without this check, leaving the trigger would play the closing clip and animation on
            // a door that was never opened.
            if (kapiacikmi == true)
            {
                AudioSource.PlayClipAtPoint(kapikapatma, transform.position, 0.5f);
                GetComponent<Animation>().Play("fermeture");
                kapiacikmi = false;
            }
        }
    }

}
