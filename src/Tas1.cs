/*
 * A collectable that becomes reachable when KasaCodeKapak.digiCodeKapat is true, at which point
 * Update switches its collider to a trigger. A Began tap on the button inside the trigger, with
 * that flag still true, sets the static k1 to 1 and anahtarAl to true, plays a sound and moves the
 * object away. Start rebuilds anahtarAl from k1, so a pickup carries over into a reloaded scene.
 */
using UnityEngine;

public class Tas1 : MonoBehaviour
{

    public GUITexture openButton;
    public static bool anahtarAl = false;
    public static int k1;

    public AudioClip itemAlma;

    void Start()
    {
        if (k1 == 0)
        {
            anahtarAl = false;
        }
        if (k1 == 1)
        {
            anahtarAl = true;
        }

        

        // The solid collider keeps OnTriggerStay from firing until Update sees the flag.
        gameObject.GetComponent<Collider>().isTrigger = false;
    }

    void Update()
    {
        if (KasaCodeKapak.digiCodeKapat)
        {
            gameObject.GetComponent<Collider>().isTrigger = true;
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
                        // The flag is checked again here, so a tap has no effect unless
                        // digiCodeKapat is still true.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && KasaCodeKapak.digiCodeKapat)
                        {
                            k1 = 1;
                            if (k1 == 1)
                            {
                                anahtarAl = true;
                                AudioSource.PlayClipAtPoint(itemAlma, transform.position, .06f);
                            }
                            // The object is placed at y 2000, far from the player, instead of
                            // being destroyed.
                            transform.position = new Vector3(0, 2000, 0);
                        }
                    }
                }
            }
        }

    }
}
