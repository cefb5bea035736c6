/*
 * Makes an object collectable once SalonKutuAnimation.kutuacik is true. Until then its collider
 * stays solid. After that, a Began tap on the button while the player is inside plays a sound,
 * moves the object far away and sets the static anahtarAl flag, which SalonKapi and
 * SalonKutuAnimation read.
 */
using UnityEngine;

public class SalonKapiKey : MonoBehaviour
{
    /// <summary>
    /// The flag is static so other scripts read it without a reference. Start sets it back to
    /// false, so a scene reload clears it.
    /// </summary>
    public static bool anahtarAl = false;
    public GUITexture openButton;

    public AudioClip itemAlma;

    void Start()
    {
        anahtarAl = false;
        gameObject.GetComponent<Collider>().isTrigger = false;
    }
    void Update()
    {
        if (SalonKutuAnimation.kutuacik)
        {
            // Turning the collider into a trigger is what lets OnTriggerStay fire; before this the
            // player simply collides with the object.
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
                        if (Input.GetTouch(i).phase == TouchPhase.Began && SalonKutuAnimation.kutuacik)
                        {
                            AudioSource.PlayClipAtPoint(itemAlma, transform.position, .06f);
                            // The object is moved out of reach instead of destroyed, which takes
                            // its trigger far from the player.
                            transform.position = new Vector3(0, 2000, 0);
                            anahtarAl = true;
                        }
                    }

                }
            }
        }

    }
}
