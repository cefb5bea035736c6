/*
 * Hall-to-kitchen door that opens only once HolMutfakKey.anahtarAl is true. A tap on the open
 * button inside this trigger opens it. Without the key, the tap shows HolMutfakDoorLabelSetActive
 * and plays the locked clip instead. Leaving the trigger closes the door and hides the label. The
 * open state lives in kapiacikmi, so the door can be opened anew on each visit.
 */
using UnityEngine;

public class HolMutfakDoor : MonoBehaviour 
{
    public UILabel HolMutfakDoorLabel;
    public GameObject HolMutfakDoorLabelSetActive;
    public GUITexture openButton;
    public bool kapiacikmi;
    public AudioClip kapiacma;
    public AudioClip kapikapatma;
    public AudioClip kapikilit;
	// Use this for initialization
	void Start () 
    {
        // Start treats the door as closed and hides the label.
        kapiacikmi = false;
        HolMutfakDoorLabelSetActive.SetActive(false);
      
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
                        // One touch can't both open the door and show the locked label, because
                        // the two branches need opposite key states.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && HolMutfakKey.anahtarAl == true && kapiacikmi == false)
                        {
                            AudioSource.PlayClipAtPoint(kapiacma, transform.position, 0.5f);
                            GetComponent<Animation>().CrossFade("ouverture");
                            kapiacikmi = true;
                        }
                        // Not limited by kapiacikmi, so each new keyless tap repeats the label and
                        // the sound.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && HolMutfakKey.anahtarAl == false)
                        {
                            HolMutfakDoorLabelSetActive.SetActive(true);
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
            // Only a door opened during this visit plays the close clip and "fermeture".
            if (kapiacikmi == true)
            {
                AudioSource.PlayClipAtPoint(kapikapatma, transform.position, 0.5f);
                GetComponent<Animation>().Play("fermeture");
                kapiacikmi = false;
            }
            HolMutfakDoorLabelSetActive.SetActive(false);
        }


    }

}
