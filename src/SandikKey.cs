/*
 * A collectable whose pickup state lives in statics. A Began tap on the button while the player is
 * in the trigger sets k1 to 1 and anahtarAl to true, plays a sound and moves the object away.
 * SandikAcma and SandikKeyLabel read anahtarAl to react to the pickup.
 */
using UnityEngine;

public class SandikKey : MonoBehaviour
{

    public static bool anahtarAl = false;

    public GUITexture openButton;
    public static int k1;

    public AudioClip itemAlma;

    void Start()
    {
        // Start rebuilds anahtarAl from k1, which this class never sets back to 0. After a pickup,
        // a reloaded scene therefore starts with the flag already true.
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
                            k1 = 1;
                            if (k1 == 1)
                            {
                                anahtarAl = true;
                                AudioSource.PlayClipAtPoint(itemAlma, transform.position, .06f);
                            }
                            // Moving the object to y 2000 takes it away from the player, so its
                            // trigger stops reacting.
                            transform.position = new Vector3(0, 2000, 0);
                        }
                    }

                }
            }
        }

    }
}
