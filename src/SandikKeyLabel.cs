/*
 * Shows sandikKeyAldin the first time the player is inside the trigger while SandikKey.anahtarAl
 * is true, and hides it on exit. After that, labelKapat blocks it from being shown again.
 */
using UnityEngine;

public class SandikKeyLabel : MonoBehaviour
{
    public GameObject sandikKeyAldin;
    public UILabel sandikKeyLabel;
    private bool labelKapat;

    void Start()
    {
        sandikKeyAldin.SetActive(false);
        labelKapat = false;
    }

    void Update()
    {

    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player" && SandikKey.anahtarAl && !labelKapat)
        {
            sandikKeyAldin.SetActive(true);
            labelKapat = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            sandikKeyAldin.SetActive(false);
        }
    }

}
