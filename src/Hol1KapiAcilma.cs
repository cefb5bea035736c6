using UnityEngine;

/// <summary>
/// Automatic door. It opens on the player's first entry and plays the closing clip on each exit.
/// </summary>
public class Hol1KapiAcilma : MonoBehaviour 
{
    public GameObject kapiAcilmaKapanma;
    public AudioClip acilmases;
    public AudioClip kapanmases;
    public bool otomatikac;
    // Use this for initialization
    void Start()
    {
        otomatikac = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && otomatikac == false)
        {
            kapiAcilmaKapanma.GetComponent<Animation>().CrossFade("ouverture");
            AudioSource.PlayClipAtPoint(acilmases, transform.position, 0.5f);
            // Never reset in the code shown, so opening happens only on the first entry while
            // closing runs on every exit.
            otomatikac = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player" && otomatikac == true)
        {
            kapiAcilmaKapanma.GetComponent<Animation>().Play("fermeture");
            AudioSource.PlayClipAtPoint(kapanmases, transform.position, 0.5f);
        }
    }
}
