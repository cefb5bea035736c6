/*
 * Opens a chest on a button tap inside the trigger once SandikKey.anahtarAl is true, setting the
 * static kutuacikmi flag. Without the key, it plays a locked sound and shows a hint label. Update
 * shows the tasaldin object once when Tas3.anahtarAl is true and the chest is open. Leaving the
 * trigger hides both objects. The structure matches SalonYildizKutu without the timed sequence.
 */
using UnityEngine;

public class SandikAcma : MonoBehaviour
{

    public UILabel salonYildizKutu;
    public GameObject salonYildizKutuLabel;
    /// <summary>
    /// The flag is static, so other scripts can read it directly. Start resets it, so it reflects
    /// only the current scene load.
    /// </summary>
    public static bool kutuacikmi;

    public GUITexture openButton;
    public AudioClip kutukapakses;
    public AudioClip kutukilitses;

    public GameObject tasaldin;
    public UILabel tasaldinLabel;
    public bool labelcikmasin;

    void Start()
    {
        salonYildizKutuLabel.SetActive(false);
        kutuacikmi = false;
        labelcikmasin = false;
        tasaldin.SetActive(false);
    }


    void Update()
    {
        // labelcikmasin makes this fire once. After an exit hides the object, it stays hidden even
        // though the condition still holds.
        if (Tas3.anahtarAl && !labelcikmasin && kutuacikmi)
        {
            tasaldin.SetActive(true);
            labelcikmasin = true;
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
                        // The !kutuacikmi guard stops a second tap from replaying the open
                        // animation and sound.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && SandikKey.anahtarAl && !kutuacikmi)
                        {
                            AudioSource.PlayClipAtPoint(kutukapakses, transform.position);
                            GetComponent<Animation>().Play("open");
                            kutuacikmi = true;
                        }
                        // Each Began tap without the key replays the locked clip and shows the
                        // hint again.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && !SandikKey.anahtarAl)
                        {
                            AudioSource.PlayClipAtPoint(kutukilitses, transform.position);
                            salonYildizKutuLabel.SetActive(true);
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
            tasaldin.SetActive(false);
            salonYildizKutuLabel.SetActive(false);
        }
    }
}
