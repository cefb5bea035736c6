/*
 * Opens a box on a button tap inside the trigger, once SalonYildiz.anahtarAl is true; otherwise a
 * locked sound plays and a hint label shows. Opening also sets dandik. This starts a coroutine
 * that animates the koltukSeytan object and lets Update move that object in two timed phases.
 * Separately, Update shows the tasaldin object once when Tas2.anahtarAl is true and the box is
 * open. Leaving the trigger hides both labels.
 */
using UnityEngine;
using System.Collections;

public class SalonYildizKutu : MonoBehaviour
{

    public UILabel salonYildizKutu;
    public GameObject salonYildizKutuLabel;
    public static bool kutuacikmi;

    public GUITexture openButton;
    public AudioClip kutukapakses;
    public AudioClip kutukilitses;

    public GameObject koltukSeytan;
    public AudioClip seytanSes;
    Vector3 seytanPos;
    Vector3 seytanPos2;
    private float timer;
    private float timer2;
    private bool timebool;
    private bool time2bool;

    public GameObject tasaldin;
    public UILabel tasaldinLabel;
    public bool labelcikmasin;

    public bool dandik;

    void Start()
    {
        dandik = false;
        timebool = false;
        time2bool = false;
        timer = 0;
        timer2 = 0;
        // The first target keeps the starting x and z and raises y to 12. The second target moves
        // x to -45 at the same height and z.
        seytanPos = new Vector3(koltukSeytan.transform.position.x, 12, koltukSeytan.transform.position.z);
        seytanPos2 = new Vector3(-45, 12, koltukSeytan.transform.position.z);
        salonYildizKutuLabel.SetActive(false);
        kutuacikmi = false;
        koltukSeytan.SetActive(false);
        labelcikmasin = false;
        tasaldin.SetActive(false);
    }


    void Update()
    {
        // Polled every frame rather than in the trigger, so the object appears as soon as
        // Tas2.anahtarAl flips. labelcikmasin stops it from reappearing after an exit hides it.
        if (Tas2.anahtarAl && !labelcikmasin && kutuacikmi)
        {
            tasaldin.SetActive(true);
            labelcikmasin = true;
        }

        if (dandik)
        {
            timer += Time.deltaTime;
            timer2 += Time.deltaTime;
            // Phase one runs from 2.4 s to 6 s after opening. Lerp with Time.deltaTime as its
            // factor moves a fraction of the remaining gap each frame, so the object eases toward
            // seytanPos; at 60 fps each frame covers about 1/60 of the gap.
            if (timer >= 2.4f && !timebool)
            {
                koltukSeytan.transform.position = Vector3.Lerp(koltukSeytan.transform.position, seytanPos, Time.deltaTime);
            }
            if (timer >= 6)
            {
                timebool = true;
            }
            // Phase two runs from 8 s to 12 s on timer2, which started together with timer. It
            // uses a quarter of the step factor, so the move toward seytanPos2 is slower. It also
            // needs timebool, which is set from 6 s onward.
            if (timer2 >= 8 && timebool && !time2bool)
            {
                koltukSeytan.transform.position = Vector3.Lerp(koltukSeytan.transform.position, seytanPos2, Time.deltaTime / 4);
            }
            if(timer2 >= 12)
            {
                time2bool = true;
            }
        }

    }

    /// <summary>
    /// The waits add up to 2 + 8.10 + 4.06 = 14.16 s before the object is deactivated, past the end
    /// of the 12 s movement window in Update.
    /// </summary>
    IEnumerator KizAnimasyon()
    {
        koltukSeytan.SetActive(true);
        koltukSeytan.gameObject.GetComponent<Animation>().Play("oturma1");
        yield return new WaitForSeconds(2);
        koltukSeytan.gameObject.GetComponent<Animation>().CrossFade("ucma1");
        yield return new WaitForSeconds(8.10f);
        koltukSeytan.gameObject.GetComponent<Animation>().CrossFade("ucma");
        yield return new WaitForSeconds(4.06f);
        koltukSeytan.SetActive(false);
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
                        // kutuacikmi and dandik are set together, and both are checked, so the
                        // sequence and the coroutine start once per scene load.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && SalonYildiz.anahtarAl && !kutuacikmi && !dandik)
                        {
                            AudioSource.PlayClipAtPoint(kutukapakses, transform.position);
                            GetComponent<Animation>().Play("unlock_Open");
                            kutuacikmi = true;
                            dandik = true;
                            StartCoroutine(KizAnimasyon());
                            AudioSource.PlayClipAtPoint(seytanSes, koltukSeytan.gameObject.transform.position);
                        }
                        // Without the SalonYildiz flag, every Began tap on the button replays the
                        // locked sound and shows the hint.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && !SalonYildiz.anahtarAl)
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
