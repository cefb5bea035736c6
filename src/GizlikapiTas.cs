/*
 * Stone mechanism worked from this trigger. A tap on the open button plays "Take 001" on all four
 * stone objects and sets the static taslaracildi, which GizliKapiAcilma waits for. The tap works
 * only when the four static flags Tas1 to Tas4.anahtarAl are all true. A tap with any of them
 * false shows the taslaribul hint label instead. Leaving the trigger hides the hint.
 */
using UnityEngine;

public class GizlikapiTas : MonoBehaviour 
{
    public GameObject tas1;
    public GameObject tas2;
    public GameObject tas3; 
    public GameObject tas4;
    /// <summary>
    /// Static and reset in Start, so it is false at each scene start until the stones open.
    /// </summary>
    public static bool taslaracildi;
    public AudioClip tasSes;
    public UILabel taslaribul;
    public GameObject taslaribullabel;
    public bool labelcikmasin;
    public GUITexture openButton;
	// Use this for initialization
	void Start () 
    {
        taslaracildi = false;
        labelcikmasin = false;
        // The hint stays hidden until a tap fails.
        taslaribullabel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
    {

      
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
                            // Needs all four flags plus the not-yet-opened guard, so the opening
                            // runs only once per scene.
                            if (Input.GetTouch(i).phase == TouchPhase.Began && Tas1.anahtarAl == true && Tas2.anahtarAl == true && Tas3.anahtarAl == true && Tas4.anahtarAl == true && taslaracildi == false)
                            {
                                tas1.gameObject.GetComponent<Animation>().Play("Take 001");
                                tas2.gameObject.GetComponent<Animation>().Play("Take 001");
                                tas3.gameObject.GetComponent<Animation>().Play("Take 001");
                                tas4.gameObject.GetComponent<Animation>().Play("Take 001");
                                AudioSource.PlayClipAtPoint(tasSes, transform.position);
                                taslaracildi = true;
                                labelcikmasin = true;
                            }
                            // Evaluated after the branch above in the same touch. A successful
                            // opening sets taslaracildi first, so the hint is skipped.
                            if (Input.GetTouch(i).phase == TouchPhase.Began && taslaracildi == false)
                            {

                                // One missing stone is enough. For example, with Tas1 to Tas3
                                // taken but not Tas4, the hint still shows.
                                if (Tas1.anahtarAl == false || Tas2.anahtarAl == false || Tas3.anahtarAl == false || Tas4.anahtarAl == false)
                                {
                                    taslaribullabel.SetActive(true);
                                }


                            }
                        }


                    }
                }
            
        }


    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            taslaribullabel.SetActive(false);
           
        }
    }
}
