/*
 * While the player stays inside this trigger, the first began-touch on openButton plays the
 * "opening" animation and a sound, one time only. The static kapakacikmi records that this has
 * happened. Separately, once Tas4.anahtarAl is true, tas4aldin is shown one time and then hidden
 * when the player leaves.
 */
using UnityEngine;

public class DunyaDonmeAnim : MonoBehaviour {

    public GameObject tas4aldin;
    public UILabel tas4aldinLabel;
    public bool labelcikmasin;
    public AudioClip kapakses;
    /// <summary>
    /// Static, so all instances share it. Start clears it, and after that it keeps the opening from
    /// replaying on later touches.
    /// </summary>
    public static bool kapakacikmi;
    public GUITexture openButton;

    // Use this for initialization
    void Start () {
        kapakacikmi = false;
        labelcikmasin = false;
        tas4aldin.SetActive(false);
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
                for (int a = 0; a < Input.touchCount; a++)
                {
                    // Each touch is hit-tested against openButton's screen rectangle, and only one
                    // in its Began phase counts. A finger held on the button therefore fires once,
                    // not every frame.
                    if ((openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position)))
                    {
                        if (Input.GetTouch(a).phase == TouchPhase.Began)
                        {
                            if (kapakacikmi == false)
                            {
                                GetComponent<Animation>().Play("opening");
                                AudioSource.PlayClipAtPoint(kapakses, transform.position);
                                kapakacikmi = true;

                            }
                        }
                    }
                }
            }



            if (Tas4.anahtarAl == true && labelcikmasin == false)
            {
                tas4aldin.SetActive(true);
                // Nothing shown here clears this flag again. The label appears only once after
                // Start, even though leaving the trigger hides it.
                labelcikmasin = true;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            tas4aldin.SetActive(false);
        }
    }
}
