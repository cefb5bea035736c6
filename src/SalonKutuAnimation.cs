/*
 * Opens a box on a Began tap of the button while the player is in its trigger. This sets the
 * static kutuacik flag, which SalonKapiKey polls to make its object collectable. While the player
 * stays inside, a label is shown once after SalonKapiKey.anahtarAl becomes true. Leaving the
 * trigger hides the label, and labelcikmasin keeps it from appearing again on later visits.
 */
using UnityEngine;

public class SalonKutuAnimation : MonoBehaviour
{
    public AudioClip kutuses;
    public GUITexture openButton;
    public static bool kutuacik;

    public UILabel salonAnahtarAldin;
    public GameObject aldinLabel;

    /// <summary>
    /// Set once the label has been shown, so the label appears at most once per scene load.
    /// </summary>
    public bool labelcikmasin;


    void Start()
    {
        kutuacik = false;
        aldinLabel.SetActive(false);
        labelcikmasin = false;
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
                        // The !kutuacik guard stops repeated taps from replaying the open
                        // animation and sound.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && !kutuacik)
                        {
                            kutuacik = true;
                            GetComponent<Animation>().Play("open");
                            AudioSource.PlayClipAtPoint(kutuses, transform.position);
                        }
                    }
                }
            }
            // This check sits outside the touch block and runs on every stay, so the label appears
            // as soon as the flag flips while the player is still inside.
            if (SalonKapiKey.anahtarAl && !labelcikmasin) 
            {
                aldinLabel.SetActive(true);
                labelcikmasin = true;            
            }
        }

    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            aldinLabel.SetActive(false);
        }
    }

}
