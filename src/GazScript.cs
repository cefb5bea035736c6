/*
 * Refills the oil lamp. A tap on the open button while the player is inside this trigger, with ads
 * enabled, sets the static gazaldi, which GazLambasi reads to hold its lamp full. If a scene
 * object named AdController exists, InitializeFullVideoAd(true) is called on its
 * AdsDisplayController. Leaving the trigger clears gazaldi, so the lamp starts dimming again from
 * full.
 */
using UnityEngine;

public class GazScript : MonoBehaviour 
{
    public GUITexture openButton;
    public static bool gazaldi;
    public AudioClip gazses;
    public GameObject peder;
    public bool ads;
	// Use this for initialization
	void Start () 
    {
        gazaldi = false;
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
                        // ads must be true for a refill; when it is false, taps do nothing.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && gazaldi == false && ads == true)
                        {
                           
                            // The lookup is repeated for the call. A scene without AdController
                            // simply skips the ad.
                            if (GameObject.Find("AdController"))
                            {
                                GameObject.Find("AdController").GetComponent<AdsDisplayController>().InitializeFullVideoAd(true);
                            }
                            // The sound plays at peder's position, not at this object's.
                            AudioSource.PlayClipAtPoint(gazses, peder.transform.position);
                            gazaldi = true;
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
            // Clearing the flag on exit ends the refill hold in GazLambasi.
            gazaldi = false;
        }
    }
}
