/*
 * Shows a locked-door reaction. While the player is inside the trigger, each began-touch on
 * openButton plays the locked sound at half volume and shows fakeDoorLabelAcrive. Leaving the
 * trigger hides the label again.
 */
using UnityEngine;

public class FakeDoor : MonoBehaviour {

    public UILabel fakeDoorLabel;
    public GameObject fakeDoorLabelAcrive;
    public GUITexture openButton;
    public AudioClip kapikilit;
    // Use this for initialization
    void Start () {
        // The label starts hidden, and only a touch while inside the trigger shows it.
        fakeDoorLabelAcrive.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        
	}

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            if (Input.touches.Length <= 0)
            {
                return;
            }
            for (int a = 0; a < Input.touchCount; a++)
            {
                if ((openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position)))
                {

                    // There is no latch here, so every new touch on the button replays the sound,
                    // unlike the one-time doors elsewhere.
                    if (Input.GetTouch(a).phase == TouchPhase.Began)
                    {
                        AudioSource.PlayClipAtPoint(kapikilit, transform.position, 0.5f);
                        fakeDoorLabelAcrive.SetActive(true);
                    }
                }
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Hiding on exit means each visit starts without the label.
            fakeDoorLabelAcrive.SetActive(false);
        }
    }
}
