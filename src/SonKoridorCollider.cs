/*
 * On the player's first entry into the trigger, plays ses1 once at full volume through the
 * AudioSource on the camara object. The static sesical flag, reset in Start, blocks later entries.
 */
using UnityEngine;

public class SonKoridorCollider : MonoBehaviour
{

    public AudioClip ses1;

    public static bool sesical;

    public GameObject camara;


    void Start()
    {
        sesical = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !sesical)
        {
            // The camera's AudioSource is reused, so whatever clip it held is replaced and stops.
            camara.GetComponent<AudioSource>().clip = ses1;
            camara.GetComponent<AudioSource>().volume = 1;
            camara.GetComponent<AudioSource>().Play();
            // loop is set after Play; the clip that is already playing continues with looping
            // turned off.
            camara.GetComponent<AudioSource>().loop = false;
            sesical = true;
        }

    }
}
