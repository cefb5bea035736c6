/*
 * Pickup for the kitchen-door key. A tap on the open button in this trigger sets the static k1 to
 * 1 and anahtarAl to true, plays the pickup sound and moves the key to y = 2000. Start maps k1
 * onto anahtarAl. The progress helpers work with the PlayerPrefs keys "salonkapiKey" and
 * "anahtary".
 */
using UnityEngine;

public class HolMutfakKey : MonoBehaviour 
{
    public GUITexture openButton;
    public static int k1;
    public AudioClip itemAlma;
    public static bool anahtarAl = false;
    // Use this for initialization
	void Start () 
    {
        LoadProgress();
        
       
        // A k1 of 0 clears the key flag and 1 sets it; any other value leaves it unchanged.
        if (k1 == 0)
        {

            anahtarAl = false;
        }
        if (k1 == 1)
        {

            anahtarAl = true;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Called every frame as well as in Start.
        LoadProgress();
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
                        if (Input.GetTouch(i).phase == TouchPhase.Began )
                        {
                            k1 = 1;
                            if (k1 == 1)
                            {
                      
                                anahtarAl = true;
                                AudioSource.PlayClipAtPoint(itemAlma, transform.position, 0.06f);
                            }
                            transform.position = new Vector3(0, 2000, 0);
                           
                        }

                    }

                }
            }
        }

    }
    void SaveProgress()
    {
        // Stores k1 as an int and the key's current height as a float.
        PlayerPrefs.SetInt("salonkapiKey", k1);
        PlayerPrefs.SetFloat("anahtary", transform.position.y);
       

    }
    /// <summary>
    /// Reads the same two keys that SaveProgress writes.
    /// </summary>
    void LoadProgress()
    {
        PlayerPrefs.GetInt("salonkapiKey");
        PlayerPrefs.GetFloat("anahtary");
       
    }

}
