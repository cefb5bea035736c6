/*
 * While the player stands in this trigger, the el hand icon is shown on each trigger-stay call.
 * The first time both BalkonKapiKey.anahtarAl and IncilAlma.anahtarAl are true, the
 * BalconyKeyAldin label is shown as well. Leaving the trigger hides both.
 */
using UnityEngine;

public class IncilAldinLabel : MonoBehaviour 
{
    public GameObject BalconyKeyAldin;
    public UILabel BalconyDoorKeyAldinLabel;
    private bool labelcikmasin;
    public UITexture elizi;
    public GameObject el;
	// Use this for initialization
	void Start ()
    {
        el.SetActive(false);
        BalconyKeyAldin.SetActive(false);
        labelcikmasin = false;


	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            el.SetActive(true);
            if (BalkonKapiKey.anahtarAl == true && labelcikmasin == false && IncilAlma.anahtarAl == true)
            {
                BalconyKeyAldin.SetActive(true);
                // Never cleared, so the label appears only once per scene load.
                labelcikmasin = true;
                el.SetActive(true);

            }

        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            BalconyKeyAldin.SetActive(false);
            el.SetActive(false);
        }
    }

}
