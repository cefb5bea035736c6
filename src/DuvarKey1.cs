/*
 * Records a one-time pickup in two statics: anahtarAl, which other code can read, and k1, which
 * Start uses to restore anahtarAl. The pickup happens when the player, standing in the trigger,
 * begins a touch on openButton.
 */
using UnityEngine;

public class DuvarKey1 : MonoBehaviour {

    public static bool anahtarAl = false;
    /// <summary>
    /// Static, so a value of 1 set at pickup carries into later Start calls, which then set
    /// anahtarAl to true. Values other than 0 or 1 leave anahtarAl unchanged.
    /// </summary>
    public static int k1;
    public GUITexture openButton;
    public AudioClip itemses;

    // Use this for initialization
    void Start () {
        if (k1 == 0)
        {
            anahtarAl = false;
        }

        if(k1 == 1)
        {
            anahtarAl = true;
        }
        
    }
	
	// Update is called once per frame
	void Update () {
        
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            // With no touches this frame there is nothing to test, so the method returns early.
            if (Input.touches.Length <= 0)
            {
                return;
            }
            for (int a = 0; a < Input.touchCount; a++)
            {
                if ((openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position)))
                {
                    if (Input.GetTouch(a).phase == TouchPhase.Began)
                    {
                        k1 = 1;
                        if(k1 == 1)
                        {
                           anahtarAl = true;
                           AudioSource.PlayClipAtPoint(itemses, transform.position, 0.06f);
                        }
                        // The object is moved to (0, 2000, 0) instead of being disabled. The
                        // pickup then stops overlapping the player in its original spot.
                        transform.position = new Vector3(0, 2000, 0);
                    }
                }
            }
        }
    }
}
