/*
 * Keeps the Colliderkapi collider solid until IncilAlma.anahtarAl is true, then turns it into a
 * trigger so the player can pass through. Before that, entering this object's trigger shows
 * incilall, and leaving hides it.
 */
using UnityEngine;

public class SonKoridorKapi : MonoBehaviour
{
    public UILabel incilal;
    public GameObject incilall;
    public GameObject Colliderkapi;
    void Start()
    {
        Colliderkapi.gameObject.GetComponent<Collider>().isTrigger = false;
        incilall.SetActive(false);
    }

    void Update()
    {
        // Polled every frame. Nothing here sets isTrigger back to false once the flag holds.
        if (IncilAlma.anahtarAl)
        {
            Colliderkapi.gameObject.GetComponent<Collider>().isTrigger = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Once the flag is true, entering no longer shows the hint.
        if (other.gameObject.tag == "Player" && !IncilAlma.anahtarAl)
        {
            incilall.SetActive(true);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            incilall.SetActive(false);
        }
    }
}
