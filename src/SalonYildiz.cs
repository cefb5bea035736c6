/*
 * A collectable that becomes reachable once ChildKomodin.kapakacik is true, when Update switches
 * its collider to a trigger. A Began tap on the button while the player is inside sets the static
 * k1 to 1 and anahtarAl to true, plays a sound and moves the object away. Start rebuilds anahtarAl
 * from k1. Because k1 is static and this class never sets it back to 0, a pickup carries over into
 * a reloaded scene.
 */
using UnityEngine;

public class SalonYildiz : MonoBehaviour
{

    public GUITexture openButton;

    public static bool anahtarAl = false;
    public static int k1;

    public AudioClip itemalma;

    void Start()
    {
        gameObject.GetComponent<Collider>().isTrigger = false;
        // k1 defaults to 0. After a pickup it holds 1, so a later Start sets anahtarAl to true
        // instead of false.
        if (k1 == 0)
        {
            anahtarAl = false;
        }
        if (k1 == 1)
        {
            anahtarAl = true;
        }
    }

    void Update()
    {
        if (ChildKomodin.kapakacik)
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
                        // Any Began tap on the button collects the object; no further condition is
                        // checked at this point.
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            k1 = 1;
                            if (k1 == 1)
                            {
                                anahtarAl = true;
                                AudioSource.PlayClipAtPoint(itemalma, transform.position, .06f);
                            }
                            transform.position = new Vector3(0, 2000, 0);
                        }
                    }

                }
            }
        }

    }
}
