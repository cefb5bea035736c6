/*
 * One-shot wardrobe door. The first tap on the open button while the player is inside this trigger
 * plays a sound and crossfades to "open", and kapiacikmi then blocks further taps. Nothing here
 * closes the door again.
 */
using UnityEngine;

public class GardropScript : MonoBehaviour 
{
   public GUITexture openButton;
   public bool kapiacikmi;
   public AudioClip kapiacma;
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
                        // TouchPhase.Began limits the action to the start of a touch. kapiacikmi
                        // stays true for the rest of the scene.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && kapiacikmi==false )
                        {
                           AudioSource.PlayClipAtPoint(kapiacma, transform.position, 1f);
                            GetComponent<Animation>().CrossFade("open");
                        kapiacikmi = true;
                      }

                          

                    }
                }
            }
        }
    }
}
