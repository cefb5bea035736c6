/*
 * Runs a scripted sequence keyed to how many times the player has entered this trigger, counted in
 * the static avluSayac. Counts 1, 2, 6, 12 and 20 each start their own event: a running figure
 * with the peder object turning to face it, a light sound, the KapiAcma door coroutine, floating
 * furniture, and a final sound. Update drives the timed part of count 12, and
 * waypointCollider.colliderTrue ends the count-1 scene early. The sequence moves the trigger
 * itself and then puts it back.
 */
using UnityEngine;
using System.Collections;

[SerializeAll]
public class EvAvluAnimation : MonoBehaviour {

    public GameObject peder;
    public Quaternion rotationpeder;
    /// <summary>
    /// Static and never reset by Start, so it keeps counting across instances. Counts with no
    /// branch of their own do nothing.
    /// </summary>
    public static int avluSayac= 0;
    public AudioClip holses1Clip;
    public bool avlukizcikti;
    public GameObject seytanhol1;
    public GameObject seytanKafa;
    public GameObject waypoint1;
    public static bool avlukizIsikYandi;
    public AudioClip isikses;
    public GameObject avluisik;
    public GameObject rightTouch;
    public GameObject leftTouch;
    public GameObject kapi;
    public AudioClip kapiac;
    public AudioClip kapikapat;
    public bool kapiacildi;
    public GameObject sehpa1;
    public GameObject sehpa2;
    public Vector3 sehpa1v;
    public Vector3 sehpa2v;

    public GameObject cam;
    public bool sandalyehavada;
    public bool objelerHavada;
    public bool ColliderTrue;
    public float timer;
    public float timer2;
    public AudioClip tansiyonses;
    public AudioClip sehpas1;
    public AudioClip sehpas2;
    /// <summary>
    /// The trigger's starting position, saved in Start so that the count-12 sequence can return it
    /// after moving it up to y = 50.
    /// </summary>
    Vector3 colliderBaslangicPos;
    public AudioClip holses;
    public bool holsescal;


    // Use this for initialization
    void Start () {

        colliderBaslangicPos = this.transform.position;
        seytanhol1.SetActive(false);
        waypoint1.SetActive(false);
        avlukizcikti = false;
        avlukizIsikYandi = false;
        print(peder.transform.localRotation);
        print(peder.transform.rotation);
        kapiacildi = false;
        sandalyehavada = false;
        objelerHavada = false;
        ColliderTrue = false;
        timer = 0;
        timer2 = 0;
        sehpa1.gameObject.GetComponent<Rigidbody>().useGravity = true;
        sehpa2.gameObject.GetComponent<Rigidbody>().useGravity = true;
        holsescal = false;
    }
	
	// Update is called once per frame
	void Update () {

        // Checked every frame. Once the flag is set, seytanhol1 is hidden and rightTouch is turned
        // back on.
        if (waypointCollider.colliderTrue == true)
        {
            seytanhol1.SetActive(false);
            rightTouch.SetActive(true);
        }

        // The float targets keep each sehpa's x and z and use a fixed height of 14.
        sehpa1v = new Vector3(sehpa1.transform.position.x, 14, sehpa1.transform.position.z);
        sehpa2v = new Vector3(sehpa2.transform.position.x, 14, sehpa2.transform.position.z);

        // Runs while the count is 12, the objects have not yet dropped, and the 12th entry has
        // armed ColliderTrue. Setting objelerHavada at the end makes the sequence run only once.
        if (avluSayac==12 && objelerHavada == false && ColliderTrue == true)
        {
            sehpa1.gameObject.GetComponent<Rigidbody>().useGravity = false;
            sehpa2.gameObject.GetComponent<Rigidbody>().useGravity = false;
            timer += Time.deltaTime;
            if(sandalyehavada == false)
            {
                // A Lerp with factor Time.deltaTime closes about 1/60 of the remaining gap per
                // frame at 60 fps, so the rise slows as it nears height 14.
                sehpa1.transform.position = Vector3.Lerp(sehpa1.transform.position, sehpa1v, Time.deltaTime);
                sehpa2.transform.position = Vector3.Lerp(sehpa2.transform.position, sehpa2v, Time.deltaTime);
                // Moves the trigger up to y = 50 while the objects rise. Entering it again would
                // change avluSayac, which this block depends on.
                transform.position = new Vector3(transform.position.x, 50, transform.position.z);
                sehpa1.gameObject.GetComponent<Collider>().isTrigger = true;
                sehpa2.gameObject.GetComponent<Collider>().isTrigger = true;
            }



            // The rise lasts 4 seconds. Resetting timer here keeps the timing clean if this stage
            // is reached again.
            if (timer >= 4)
            {
                sandalyehavada = true;
                timer = 0;
            }

            if(sandalyehavada == true)
            {
                timer2 += Time.deltaTime;
                sehpa1.gameObject.GetComponent<Collider>().isTrigger = false;
                sehpa2.gameObject.GetComponent<Collider>().isTrigger = false;
                // After the rise, the colliders become solid at once. Gravity returns 2.45 seconds
                // later, and at 2.9 seconds the landing sounds play. The whole sequence takes
                // about 6.9 seconds.
                if(timer2 >= 2.45f)
                {
                    sehpa1.gameObject.GetComponent<Rigidbody>().useGravity = true;
                    sehpa2.gameObject.GetComponent<Rigidbody>().useGravity = true;
                }
                if(timer2 >= 2.9f)
                {
                    
                    AudioSource.PlayClipAtPoint(sehpas1, sehpa1.transform.position);
                    AudioSource.PlayClipAtPoint(sehpas2, sehpa2.transform.position);
                    objelerHavada = true;
                    
                    // Returns the trigger to its starting position, so later entries can raise the
                    // count toward 20.
                    transform.position = colliderBaslangicPos;
                    timer2 = 0;
                }
            }



        }



    }


    /// <summary>
    /// Timeline from start: the door opens at 0.3 s and closes at 1.6 s. kapiacildi is set at 2.3
    /// s, after the closing sound.
    /// </summary>
    IEnumerator KapiAcma()
    {
        yield return new WaitForSeconds(0.3f);
        AudioSource.PlayClipAtPoint(kapiac, kapi.transform.position);
        kapi.gameObject.GetComponent<Animation>().Play("ouverture");
        yield return new WaitForSeconds(1.3f);
        kapi.gameObject.GetComponent<Animation>().Play("fermeture");
        AudioSource.PlayClipAtPoint(kapikapat, kapi.transform.position);
        yield return new WaitForSeconds(0.7f);
        kapiacildi = true;

    }
    void OnTriggerEnter(Collider other)
    {



        if (other.tag == "Player")
        {
            avluSayac++;
            print(avluSayac);

            if (avluSayac == 1)
            {
                rightTouch.SetActive(false);
                waypoint1.SetActive(true);
                AudioSource.PlayClipAtPoint(holses1Clip, seytanhol1.transform.position);

            }
            if (avluSayac == 2)
            {
                AudioSource.PlayClipAtPoint(isikses, avluisik.gameObject.transform.position, 1);
                avlukizIsikYandi = true;
                
            }
            // kapiacildi is set only at the end of the coroutine, so this check blocks a second
            // start only after the door cycle has finished.
            if (avluSayac == 6)
            {
                if (kapiacildi == false)
                {

                    StartCoroutine(KapiAcma());

                }
            }

            if (avluSayac == 12)
            {
                if (objelerHavada == false)
                {
                    AudioSource.PlayClipAtPoint(tansiyonses, sehpa1.transform.position);
                    // Arms the Update sequence. Without this flag, a count of 12 alone does
                    // nothing.
                    ColliderTrue = true;
                    

                }
            }

            if (avluSayac == 20)
            {
                // holsescal makes the count-20 sound play once.
                if(holsescal == false)
                {
                    AudioSource.PlayClipAtPoint(holses, transform.position);
                    holsescal = true;
                }
            }



        }

    
    }
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            // While the player stays inside at count 1 and the waypoint is not yet reached, the
            // figure runs at 1.5 times speed. peder turns toward seytanKafa with a Slerp factor of
            // 6 × deltaTime, about a tenth of the remaining angle per frame at 60 fps.
            if (avluSayac == 1)
            {
                if (waypointCollider.colliderTrue == false)
                {
                    seytanhol1.SetActive(true);
                    seytanhol1.gameObject.GetComponent<Animation>().Play("kosma");
                    seytanhol1.gameObject.GetComponent<Animation>()["kosma"].speed = 1.5f;
                    rotationpeder = Quaternion.LookRotation(seytanKafa.transform.position - peder.transform.position);
                    peder.transform.rotation = Quaternion.Slerp(peder.transform.rotation, rotationpeder, Time.deltaTime * 6);
                    avlukizcikti = true;
                }

            }
            



        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Leaving at count 1 undoes the scene: it stops and hides the figure and waypoint,
            // sets peder to local angles (10, 0, 0) and turns rightTouch back on.
            if(avluSayac == 1)
            {
                seytanhol1.gameObject.GetComponent<Animation>().Stop("kosma");
                seytanhol1.SetActive(false);
                waypoint1.SetActive(false);
                peder.transform.localEulerAngles = new Vector3(10, 0, 0);
                rightTouch.SetActive(true);

            }

        }
    }
}
