/*
 * Painting prompt. Entering this trigger shows the el hand icon, a tap on the open button swaps it
 * for the labelt text, and leaving hides both. Each new tap shows the label again. The hand stays
 * hidden until the player re-enters.
 */
using UnityEngine;

public class GozTabloScript : MonoBehaviour 
{
    public UITexture elizi;
    public GameObject el;
    public GUITexture openButton;
    public GameObject labelt;
    public UILabel tablolabel;
	// Use this for initialization
	void Start () 
    {
        el.SetActive(false);
        labelt.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}
    /// <summary>
    /// This fires once per entry, so the hand does not come back while the player keeps standing
    /// inside after a tap.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            el.SetActive(true);

        }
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
                        // There is no state guard. Every new touch on the button repeats the swap,
                        // which has no added effect after the first.
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {

                            labelt.SetActive(true);
                            el.SetActive(false);
                            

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

            labelt.SetActive(false);
            el.SetActive(false);
        }
    }


}
