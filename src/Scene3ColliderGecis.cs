/*
 * Loads Scene3 when the player taps the button while inside the trigger, after playing a door
 * sound at this position. The kapiacikmi guard stops further Began taps from repeating the sound
 * and the load call before the new scene replaces this one.
 */
using UnityEngine;

public class Scene3ColliderGecis : MonoBehaviour {

    public GUITexture openButton;

    public bool kapiacikmi;

    public AudioClip kapiacma;

    void Start()
    {
        kapiacikmi = false;
    }

    // Update is called once per frame
    void Update()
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
                        if (Input.GetTouch(i).phase == TouchPhase.Began && !kapiacikmi)
                        {
                            AudioSource.PlayClipAtPoint(kapiacma, transform.position, .5f);
                            kapiacikmi = true;
                            // Application.LoadLevel replaces the current scene with the scene
                            // named Scene3 in the build settings.
                            Application.LoadLevel("Scene3");
                        }

                    }

                }
            }
        }
    }
}
