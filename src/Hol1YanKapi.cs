/*
 * Locked side-hall door that needs the static Hol1YanOdaKey.anahtarAl. Inside this trigger, a tap
 * on the open button opens the door with a sound and the "ouverture" animation. Without the key,
 * the tap shows the locked label and plays the locked sound instead. Leaving the trigger closes an
 * open door with "fermeture" and hides the label, so the door can be opened again on the next
 * visit.
 */
using UnityEngine;

public class Hol1YanKapi : MonoBehaviour
{
    public UILabel hol1YanLabel;
    public GameObject Chol1YanLabelSetActive;
    public GUITexture openButton;
    /// <summary>
    /// True between an opening tap and the player's exit. It keeps the open animation from
    /// replaying.
    /// </summary>
    public bool kapiacikmi;
    public AudioClip kapiacma;
    public AudioClip kapikapatma;
    public AudioClip kapikilit;
    // Use this for initialization
    void Start()
    {
        kapiacikmi = false;
        Chol1YanLabelSetActive.SetActive(false);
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
                        // Needs the key and a closed door; while the door is open, further taps
                        // are ignored.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && Hol1YanOdaKey.anahtarAl == true && kapiacikmi == false)
                        {
                            AudioSource.PlayClipAtPoint(kapiacma, transform.position, 0.5f);
                            GetComponent<Animation>().CrossFade("ouverture");
                            kapiacikmi = true;
                        }
                        // Independent of kapiacikmi. Every new tap without the key repeats the
                        // label and the sound.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && Hol1YanOdaKey.anahtarAl == false)
                        {
                            Chol1YanLabelSetActive.SetActive(true);
                            AudioSource.PlayClipAtPoint(kapikilit, transform.position, 0.5f);
                        }
                    }


                }
            }

        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player" )
        {
            // Only an open door plays the close sound and animation. Leaving a closed door just
            // hides the label.
            if (kapiacikmi == true)
            {
                AudioSource.PlayClipAtPoint(kapikapatma, transform.position, 0.5f);
                GetComponent<Animation>().Play("fermeture");
                kapiacikmi = false;
            }
            Chol1YanLabelSetActive.SetActive(false);
        }


    }
}
