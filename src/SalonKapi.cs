/*
 * Opens and closes a door in response to taps on a GUITexture button while the player stands in
 * the trigger. Opening needs the static SalonKapiKey.anahtarAl flag; without it, a hint label
 * appears and a locked-door clip plays instead. The kapiacikmi field records that the open
 * animation has run. Leaving the trigger then plays the closing clip and animation once, resets
 * the field and hides the label.
 */
using UnityEngine;

public class SalonKapi : MonoBehaviour {

    public UILabel salonKapiLabel;

    public GameObject salonKapiLabelSetActive;

    public  GUITexture openButton;


    public bool kapiacikmi;

    public AudioClip kapiacma;
    public AudioClip kapikapatma;
    public AudioClip kapikilit;


    void Start()
    {
        // The door starts closed and the label hidden, so the first exit from the trigger has
        // nothing to close.
        kapiacikmi = false;
        salonKapiLabelSetActive.SetActive(false);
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
                    // HitTest compares each touch's screen position with the button's rectangle.
                    // Only a touch in its Began phase acts, so a finger held on the button does
                    // not fire again on later frames.
                    if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    {
                        // The !kapiacikmi guard keeps a second tap from restarting the open
                        // animation and sound while the door is already open.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && SalonKapiKey.anahtarAl && !kapiacikmi)
                        {
                            GetComponent<Animation>().CrossFade("ouverture");
                            AudioSource.PlayClipAtPoint(kapiacma, transform.position, .5f);
                            kapiacikmi = true;
                        }
                        if (Input.GetTouch(i).phase == TouchPhase.Began && !SalonKapiKey.anahtarAl)
                        {
                            salonKapiLabelSetActive.SetActive(true);
                            AudioSource.PlayClipAtPoint(kapikilit, transform.position, .5f);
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
            // Closing runs only if the door was opened, so walking past without the key plays no
            // closing sound.
            if (kapiacikmi)
            {
                AudioSource.PlayClipAtPoint(kapikapatma, transform.position, .5f);
                GetComponent<Animation>().Play("fermeture");
                kapiacikmi = false;
            }
            salonKapiLabelSetActive.SetActive(false);
        }

    }
}
