/*
 * Lets the player look at a painting. Entering the trigger shows the el object, and a Began tap on
 * the button while inside swaps it for notObje. Leaving hides both. The first tap also plays the
 * dechirure animation and a sound. tablobakildi stops these from repeating, while later taps still
 * show notObje.
 */
using UnityEngine;

public class Tablo1 : MonoBehaviour
{

    public AudioClip tabloses;
    public GUITexture openButton;
    public bool tablobakildi;

    public GameObject el;

    public GameObject notObje;
    public UITexture elizi;
    public UISprite not;

    void Start()
    {
        tablobakildi = false;
        el.SetActive(false);
        notObje.SetActive(false);
    }


    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // el is shown again on every entry, even after the painting has been viewed.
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
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            // These two lines run on every Began tap, so notObje can be reopened
                            // any number of times within one visit.
                            notObje.SetActive(true);
                            el.SetActive(false);

                            // The animation and sound play only once per scene load, because Start
                            // resets tablobakildi.
                            if (!tablobakildi)
                            {
                                GetComponent<Animation>().Play("dechirure");
                                AudioSource.PlayClipAtPoint(tabloses, transform.position);
                                tablobakildi = true;
                            }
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
            el.SetActive(false);
            notObje.SetActive(false);
        }
    }
}
