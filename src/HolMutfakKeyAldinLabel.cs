/*
 * Shows the kitchen-key label once, when the player is in this trigger and HolMutfakKey.anahtarAl
 * is already true. Leaving the trigger hides it.
 */
using UnityEngine;

public class HolMutfakKeyAldinLabel : MonoBehaviour
{
    public GameObject HolMutfakKeyAldin;
    public UILabel HolMutfakKeyLabel;
    private bool labelKapat;
    // Use this for initialization
    void Start()
    {
        HolMutfakKeyAldin.SetActive(false);
        labelKapat = false;
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player" && HolMutfakKey.anahtarAl == true && labelKapat == false)
        {
            HolMutfakKeyAldin.SetActive(true);
            // Not reset on exit, so later visits don't show the label again until Start runs.
            labelKapat = true;
           
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            HolMutfakKeyAldin.SetActive(false);
        }
    }
}
