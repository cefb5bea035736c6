/*
 * Opens the kitchen door by animation when the player, inside this trigger, starts a touch on the
 * open button, and closes it on leaving. kapiacikmi holds the door state between the two
 * callbacks, so the open sound and animation run once per visit and closing only follows an
 * opening.
 */
using UnityEngine;

public class MutfakKapi : MonoBehaviour 
{
    public GUITexture openButton;

    public bool kapiacikmi;

    public AudioClip kapiacma;
    public AudioClip kapikapatma;
	// Use this for initialization


    void Start()
    {
        kapiacikmi = false;
    }
	// Update is called once per frame


    void Update()
    {
        
    }


    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            {
                if (Input.touches.Length > 0)
                {
                    for (int i = 0; i < Input.touchCount; i++)
                    {

                        // HitTest checks the touch's screen position against the button's
                        // on-screen rectangle, so touches elsewhere are ignored.
                        if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                        {
                            if (Input.GetTouch(i).phase == TouchPhase.Began)
                            {
                                // Once open, further taps while the player stays do nothing until
                                // the exit resets the flag.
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

    }
        void OnTriggerExit(Collider other)
        {

            if (other.gameObject.tag == "Player")
            {

                if (kapiacikmi == true)
                {
                    // Closing plays its sound and animation only when the door was opened during
                    // this visit.
                    AudioSource.PlayClipAtPoint(kapikapatma, transform.position, 0.5f);
                    GetComponent<Animation>().Play("fermeture");
                    kapiacikmi = false;
                }
            }
        }
}
