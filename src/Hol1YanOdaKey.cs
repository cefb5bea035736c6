/*
 * Pickup for the side-room key. A tap on the open button inside this trigger sets the static k1
 * and anahtarAl, plays a quiet pickup sound and moves the key far away. Both fields are static, so
 * the taken state lasts across scene reloads in the same run.
 */
using UnityEngine;

public class Hol1YanOdaKey : MonoBehaviour {
    public GUITexture openButton;
    public static int k1;
    public AudioClip itemAlma;
    public static bool anahtarAl = false;
    // Use this for initialization
    
	void Start () 
    {
        // Maps k1 back onto anahtarAl: 0 means not taken and 1 means taken. Any other value leaves
        // anahtarAl unchanged.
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
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            k1 = 1;
                            // Always true right after the assignment above.
                            if (k1 == 1)
                            {
                                anahtarAl = true;
                                AudioSource.PlayClipAtPoint(itemAlma, transform.position, 0.06f);
                            }
                            // Moving the key to y = 2000 takes it and its trigger out of the
                            // player's reach.
                            transform.position = new Vector3(0, 2000, 0);
                           
                        }

                    }

                }
            }
        }

    }
}
