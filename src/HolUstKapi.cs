/*
 * Upper hall door that needs no key. A tap on the open button while the player is in this trigger
 * plays the open sound and the "ouverture" crossfade. Leaving plays the close sound and
 * "fermeture". kapiacikmi tracks the state, so each visit opens the door only once and only an
 * open door closes.
 */
using UnityEngine;

public class HolUstKapi : MonoBehaviour 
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
                        // A tap while the door is already open does nothing.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && kapiacikmi == false)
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
    void OnTriggerExit(Collider other)
    {
        // The flag check keeps an exit silent when no opening came before it.
        if (other.gameObject.tag == "Player" && kapiacikmi == true)
        {
            AudioSource.PlayClipAtPoint(kapikapatma, transform.position, 0.5f);
            GetComponent<Animation>().Play("fermeture");
            kapiacikmi = false;
        }
    }
}
