using UnityEngine;

/// <summary>
/// Automatic door. It opens on the player's entry and closes on the exit.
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
            otomatikac = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player" && otomatikac == true)
        {
            kapiAcilmaKapanma.GetComponent<Animation>().Play("fermeture");
            AudioSource.PlayClipAtPoint(kapanmases, transform.position, 0.5f);
            otomatikac = false;
        }
    }
}
