/*
 * Runs a kitchen scare driven by counting the player's entries into this trigger. On the first
 * entry five objects are eased upward for four seconds, spun for about 1.6 seconds, then given
 * gravity to fall, with crash sounds shortly after; objedustu then stops the sequence for good.
 * Later entry counts fire one-off events: a door sound on the second, a coroutine that shows and
 * hides kiz2 on the eighth, and a sound on the fifteenth.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MutfakCollider : MonoBehaviour 
{
    /// <summary>
    /// Player entry count; Update runs the floating sequence only while it equals 1.
    /// </summary>
    public int mutfakSayac;
    public static bool objeDusme;

    public GameObject sandalye;
    public GameObject vazo;
    public GameObject bardak;
    public GameObject kutu;
    public GameObject tava;

    public float timer;
    public float timer2;

    public bool objedustu;

    public Vector3 sandalyeposition2;
    public Vector3 vazoposition2;
    public Vector3 tavaposition2;
    public Vector3 kutuposition2;
    public Vector3 bardakposition2;

    public AudioClip sandalyeses;
    public AudioClip kutuses;
    public AudioClip tavases;

    public bool objelerHavada;
    public bool colliderTrue;

    public AudioClip mutfakKapiSes;

    /// <summary>
    /// Starting position of the trigger, kept so it can be put back after the trigger is lifted
    /// away during the sequence.
    /// </summary>
    private Vector3 baslangicPos;

    public AudioClip tansiyonses;


    public GameObject kiz2;
    public AudioClip kizses2;
    public bool kizcikti;

    public AudioClip ses;
    public bool sescaldi;
	// Use this for initialization
	void Start () 
    {
        baslangicPos = transform.position;
        colliderTrue = false;
        objeDusme = false;
        objelerHavada = false;
        timer = 0.0f;
        timer2 = 0.0f;

        // Each target keeps the object's x and z and replaces only the height with a fixed world
        // y; for example the vase rises to y 12.5.
        sandalyeposition2 = new Vector3(sandalye.gameObject.transform.position.x, 13.0f, sandalye.transform.position.z);
        vazoposition2 = new Vector3(vazo.transform.position.x, 12.5f, vazo.transform.position.z);
        tavaposition2 = new Vector3(tava.transform.position.x, 13.0f, tava.transform.position.z);
        kutuposition2 = new Vector3(kutu.transform.position.x, 13.5f, kutu.transform.position.z);
        bardakposition2 = new Vector3(bardak.transform.position.x, 13.0f, bardak.transform.position.z);

        kizcikti = false;

        kiz2.SetActive(false);
        sescaldi = false;
	}
	
	// Update is called once per frame
	void Update () 
    {

        if (colliderTrue == true && objedustu == false && mutfakSayac == 1)
        {
            timer2 += Time.deltaTime;
            if (objelerHavada == false)
            {
                // Lerp by deltaTime times 2 moves each object a fraction of the remaining gap per
                // frame, so it eases in and never quite arrives; at 60 fps the chair covers about
                // 3.3 percent of the gap each frame, and the chair and vase close in twice as fast
                // as the other three.
                sandalye.gameObject.transform.position = Vector3.Lerp(sandalye.gameObject.transform.position, sandalyeposition2, Time.deltaTime * 2.0f);
                vazo.transform.position = Vector3.Lerp(vazo.transform.position, vazoposition2, Time.deltaTime * 2.0f);
                kutu.transform.position = Vector3.Lerp(kutu.transform.position, kutuposition2, Time.deltaTime);
                bardak.transform.position = Vector3.Lerp(bardak.transform.position, bardakposition2, Time.deltaTime);
                tava.transform.position = Vector3.Lerp(tava.transform.position, tavaposition2, Time.deltaTime);

                // Lifting the trigger to y 50 keeps the player from entering again and pushing
                // mutfakSayac past 1, which would halt Update; it returns to baslangicPos once the
                // objects have fallen.
                transform.position = new Vector3(transform.position.x, 50.0f, transform.position.z);
                // As triggers, the chair and box colliders can rise through surrounding geometry;
                // they become solid again before gravity is switched on.
                sandalye.gameObject.GetComponent<Collider>().isTrigger = true;
                kutu.gameObject.GetComponent<Collider>().isTrigger = true;
           }

            // After four seconds of lifting, the lerping stops and the spin phase starts.
            if (timer2 >= 4.0f)
            {
                objelerHavada = true;
                timer2 = 0.0f;
            } 
            if (objelerHavada == true)
            {
                timer += Time.deltaTime;

                if (timer <= 1.6f)
                {
                    // Each object turns by a fixed angle per frame, not scaled by deltaTime, so
                    // the spin speed follows the frame rate.
                    sandalye.gameObject.transform.RotateAround(sandalye.gameObject.transform.position, Vector3.forward, 34.5f);
                    vazo.transform.RotateAround(vazo.transform.position, Vector3.forward, 20.0f);
                    kutu.transform.RotateAround(kutu.transform.position, Vector3.forward, 20.0f);
                    bardak.transform.RotateAround(bardak.transform.position, Vector3.forward, 25.0f);
                    tava.transform.RotateAround(tava.transform.position, Vector3.forward, 20.0f);
                }

                // From 1.61 seconds the colliders are solid again and gravity is applied each
                // frame until the landing step below.
                if (timer >= 1.61f)
                {
                    sandalye.gameObject.GetComponent<Collider>().isTrigger = false;
                    kutu.gameObject.GetComponent<Collider>().isTrigger = false;
                    
                    sandalye.gameObject.GetComponent<Rigidbody>().useGravity = true;
                    vazo.gameObject.GetComponent<Rigidbody>().useGravity = true;
                    kutu.gameObject.GetComponent<Rigidbody>().useGravity = true;
                    tava.gameObject.GetComponent<Rigidbody>().useGravity = true;
                    bardak.gameObject.GetComponent<Rigidbody>().useGravity = true;
                }
                // About 0.3 seconds after gravity starts, the crash clips play at each object's
                // position, objedustu ends the sequence and the trigger returns to its start.
                if (timer >= 1.91f)
                {
                    AudioSource.PlayClipAtPoint(sandalyeses, sandalye.transform.position, 1.0f);
                    AudioSource.PlayClipAtPoint(kutuses, kutu.transform.position, 0.7f);
                    AudioSource.PlayClipAtPoint(tavases, tava.transform.position, 0.9f);
                    objedustu = true;
                    transform.position = baslangicPos;
                    timer = 0;
                }
            }
        }
	}
    /// <summary>
    /// Shows kiz2 0.3 seconds after being started, with its duvar animation and sound, and hides it
    /// again 4.3 seconds later.
    /// </summary>
    IEnumerator KizCikar()
    {

        yield return new WaitForSeconds(0.3f);
        kiz2.SetActive(true);
        kiz2.GetComponent<Animation>().Play("duvar");
        AudioSource.PlayClipAtPoint(kizses2, kiz2.transform.position);
        yield return new WaitForSeconds(4.3f);
        kiz2.SetActive(false);
        kiz2.GetComponent<Animation>().Stop("duvar");
    }
    //  <<<<--------------------------Collider------------------------->>>>>

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            mutfakSayac++;
            print(mutfakSayac);

            // The tension sound and the start signal for Update are given only while the objects
            // have not yet fallen.
            if (objedustu == false)
            {
                AudioSource.PlayClipAtPoint(tansiyonses, transform.position);
                colliderTrue = true;
            }
            if (mutfakSayac == 2)
            {
                AudioSource.PlayClipAtPoint(mutfakKapiSes, transform.position, 1.0f);
            }

            if (mutfakSayac == 8)
            {
                // kizcikti latches, so this coroutine is started at most once.
                if (kizcikti == false)
                {
                    kizcikti = true;
                    StartCoroutine(KizCikar());
                }
            }
            if (mutfakSayac == 15)
            {
                if (sescaldi == false)
                {
                    AudioSource.PlayClipAtPoint(ses, transform.position);
                    sescaldi = true;
                }
            }
        }
    }
}
