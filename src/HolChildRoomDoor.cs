/*
 * Child-room door locked behind the static ChildRoomKey.anahtarAl. While the player is inside this
 * trigger, a tap on the open button opens the door with a sound and the "ouverture" animation if
 * the key is held. If it is not, the tap shows ChildKapiLabelSetActive and plays the locked sound.
 * On exit, an open door is closed with "fermeture" and the label is hidden.
 */
using UnityEngine;

public class HolChildRoomDoor : MonoBehaviour 
{

    public UILabel ChildKapiLabel;
    public GameObject ChildKapiLabelSetActive;
    public GUITexture openButton;
    /// <summary>
    /// Tracks whether the door is open. The opening tap sets it and the player's exit clears it.
    /// </summary>
    public bool kapiacikmi;
    public AudioClip kapiacma;
    public AudioClip kapikapatma;
    public AudioClip kapikilit;
	// Use this for initialization
	void Start () 
    {
        kapiacikmi = false;
        ChildKapiLabelSetActive.SetActive(false);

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
                        // A tap that starts while the door is already open does nothing.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && ChildRoomKey.anahtarAl == true && kapiacikmi == false)
                        {
                            AudioSource.PlayClipAtPoint(kapiacma, transform.position, 0.5f);
                            GetComponent<Animation>().CrossFade("ouverture");
                            kapiacikmi = true;
                        }
                        // Runs on every new tap while the key is missing, with no limit on
                        // repeats.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && ChildRoomKey.anahtarAl == false)
                        {
                            ChildKapiLabelSetActive.SetActive(true);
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
            // Checking the flag keeps the close sound from playing when the player leaves a door
            // that never opened.
            if (kapiacikmi == true)
            {
                AudioSource.PlayClipAtPoint(kapikapatma, transform.position, 0.5f);
                GetComponent<Animation>().Play("fermeture");
                kapiacikmi = false;
            }
            ChildKapiLabelSetActive.SetActive(false);
        }


    }
}
