/*
 * Note reader. A tap on the open button inside this trigger shows the holNot1SetActive object, and
 * leaving the trigger hides it. Start hides it first so it isn't visible on load.
 */
using UnityEngine;

public class HolNot1 : MonoBehaviour 
{
    public GUITexture openButton;
    public UITexture holNot1;
    public GameObject holNot1SetActive;
	// Use this for initialization
	void Start () 
    {
        holNot1SetActive.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

      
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
                        // No flag guards this. Repeated taps just keep the note shown, and it
                        // closes only when the player leaves.
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            holNot1SetActive.SetActive(true);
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
            holNot1SetActive.SetActive(false);
        }
    }
}
