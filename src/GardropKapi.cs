using UnityEngine;
using System.Collections;

/// <summary>
/// Wardrobe door that opens once per scene after GardropKilit's lock is open. It has no closing
/// path.
/// </summary>
public class GardropKapi : MonoBehaviour 
{
    public GUITexture openButton;
    public AudioClip gardropKapiSes;
    public bool kapiacildi;
    
	// Use this for initialization
	void Start () 
    {
        kapiacildi = false;
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    /// <summary>
    /// Opens 0.3 s after the tap; kapiacildi is set at the tap, so one tap opens it once.
    /// </summary>
    IEnumerator KapiAc()
    {
        yield return new WaitForSeconds(0.3f);
        AudioSource.PlayClipAtPoint(gardropKapiSes, transform.position);
        GetComponent<Animation>().Play("open");

        yield return new WaitForSeconds(2f);
        kapiacildi = true;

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
                        // GardropKilit.kilitacikmi is static, so every wardrobe lock instance
                        // shares it.
                        if (Input.GetTouch(i).phase == TouchPhase.Began && kapiacildi == false && GardropKilit.kilitacikmi == true )
                        {
                            kapiacildi = true;
                            StartCoroutine(KapiAc());
                        }
                    }
                }
            }
        }
    }
}
