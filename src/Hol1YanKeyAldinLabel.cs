/*
 * Shows a key-taken label the first time the player stands in this trigger after
 * Hol1YanOdaKey.anahtarAl turns true. Leaving the trigger hides it.
 */
using UnityEngine;

public class Hol1YanKeyAldinLabel : MonoBehaviour
{
    public GameObject Hol1YanKeyAldin;
    public UILabel Hol1YanRoomKeyAldinLabel;
    private bool labelacilmasin;
    // Use this for initialization
    void Start()
    {
        Hol1YanKeyAldin.SetActive(false);
        labelacilmasin = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player" && Hol1YanOdaKey.anahtarAl == true && labelacilmasin == false)
        {
            Hol1YanKeyAldin.SetActive(true);
            // Stays true until the next Start, so the label appears only once per scene load, even
            // on later visits.
            labelacilmasin = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
              Hol1YanKeyAldin.SetActive(false);
        }
    }
}
