/*
 * A locked kitchen door: while the player is in the trigger, a touch beginning on the open button
 * either opens the door, when the static MutfakKapiKolu.anahtarAl is true, or shows a hint label
 * and plays a locked sound. Opening turns the handle and then queues the open clip; leaving the
 * trigger closes an open door and hides the label.
 */
using UnityEngine;

public class MutfakKapi1 : MonoBehaviour 
{
    public UILabel mutfakKapiLabel;

    public GameObject MutfakIciLabelSetActive;

    public GUITexture openButton;

    public bool kapiacikmi;
    public bool kolutakma;

    public AudioClip kapiacma;
    public AudioClip kapikapatma;
    public AudioClip kapikilit;
	// Use this for initialization


    void Start()
    {
        kapiacikmi = false;
        kolutakma = false;
       


        // The hint label starts hidden and is shown only after a tap on the locked door.
        MutfakIciLabelSetActive.SetActive(false);
    }
	// Update is called once per frame


    void Update()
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
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            if (MutfakKapiKolu.anahtarAl == true)
                            {
                                if (kapiacikmi == false)
                                {
                                    AudioSource.PlayClipAtPoint(kapiacma, transform.position, 0.5f);
                                    kapiacikmi = true;

                                    // The handle clip plays first, and CrossFadeQueued starts the
                                    // open clip after it, fading over 2 seconds.
                                    GetComponent<Animation>().CrossFade("handle");

                                    GetComponent<Animation>().CrossFadeQueued("open", 2.0f);

                                    // From the second opening on, the door fades to open at once.
                                    if (kolutakma == true)
                                    {
                                        GetComponent<Animation>().CrossFade("open");
                                    }
                                    // kolutakma latches after the first opening, so only that
                                    // first opening shows the full handle turn before the door
                                    // moves.
                                    kolutakma = true;

                                }

                            }
                            // Each Began tap on the locked door shows the label again and replays
                            // the locked sound.
                            if (MutfakKapiKolu.anahtarAl == false)
                            {
                                MutfakIciLabelSetActive.SetActive(true);
                                AudioSource.PlayClipAtPoint(kapikilit, transform.position, 0.5f);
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
                AudioSource.PlayClipAtPoint(kapikapatma, transform.position, 0.5f);
                GetComponent<Animation>().Play("close");
                kapiacikmi = false;
            }

            // The label is hidden on every exit, whether or not the door was opened.
            MutfakIciLabelSetActive.SetActive(false);
        }
    }
}
