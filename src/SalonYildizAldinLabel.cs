/*
 * Shows the yildizAldin object the first time the player is inside this trigger after
 * SalonYildiz.anahtarAl is true, and hides it on exit. The labelcikmasin field keeps it from being
 * shown again on later entries.
 */
using UnityEngine;

public class SalonYildizAldinLabel : MonoBehaviour
{

    public GameObject yildizAldin;
    public UILabel yildizAldinLabel;
    private bool labelcikmasin;

    void Start()
    {
        yildizAldin.SetActive(false);
        labelcikmasin = false;
    }

    void Update()
    {

    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player" && SalonYildiz.anahtarAl && !labelcikmasin)
        {
            yildizAldin.SetActive(true);
            labelcikmasin = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            yildizAldin.SetActive(false);
        }
    }
}
