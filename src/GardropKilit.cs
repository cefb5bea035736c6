/*
 * Unlocks the wardrobe lock when the player, standing in this trigger, taps the on-screen open
 * button while the static ResimOdaCodeBoxKey.anahtarAl is true. Without that key, the tap shows a
 * hint label and plays a locked sound instead. The unlock is published through the static
 * kilitacikmi, which GardropKapi reads before it lets its door open, so the lock has to be opened
 * before the door. Leaving the trigger hides the hint.
 */
using UnityEngine;

public class GardropKilit : MonoBehaviour
{
    public UILabel gardropkeyLabel;
    public GameObject gardropkeyLabelSetActive;
    public GUITexture openButton;
    /// <summary>
    /// Static so that GardropKapi can read it. Start resets it to false each time this component
    /// starts.
    /// </summary>
    public static bool kilitacikmi;
    public AudioClip kilitacma;
    public AudioClip kilitkeyyok;
    // Use this for initialization
    void Start()
    {
        kilitacikmi = false;
        gardropkeyLabelSetActive.SetActive(false);
       
            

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
                        // Acts only on the first frame of a touch, and only once per unlock. After
                        // the lock is open, a tap with the key does nothing.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && ResimOdaCodeBoxKey.anahtarAl == true && kilitacikmi == false)
                        {
                            GetComponent<Animation>().CrossFade("unlock");
                            // The speed is set after CrossFade starts the clip, so "unlock" plays
                            // at twice its normal rate.
                            GetComponent<Animation>()["unlock"].speed = 2f;
                            AudioSource.PlayClipAtPoint(kilitacma, transform.position, 0.5f);

                            kilitacikmi = true;
                            
                        }
                        // This check is independent of the unlock branch, so every new tap while
                        // the key is missing shows the label and plays the sound again.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && ResimOdaCodeBoxKey.anahtarAl == false)
                        {
                            gardropkeyLabelSetActive.SetActive(true);
                            AudioSource.PlayClipAtPoint(kilitkeyyok, transform.position, 0.5f);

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
            gardropkeyLabelSetActive.SetActive(false);

        }


    }
}
