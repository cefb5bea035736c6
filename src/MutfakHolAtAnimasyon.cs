/*
 * Drives hallway events by counting the player's entries into this trigger. On the first entry a
 * toy horse rocks with a looping sound for 15 seconds while the trigger is lifted out of reach,
 * then both stop and the trigger returns. On the seventh entry kizAnime appears, a door opens, the
 * figure walks towards a point 5 units along -x and the door shuts, while peder turns to face
 * seytanKafa as long as the player stays. Leaving resets peder's tilt and shows rightTouch again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MutfakHolAtAnimasyon : MonoBehaviour 
{
    public GameObject atOyuncak;
    public AudioClip atSes;
    public bool atSallanma;
    public float timer;
    private Vector3 colliderPos;
    /// <summary>
    /// Entry counter; it only goes up, so each numbered event matches a single entry.
    /// </summary>
    public int sayac;
    public GameObject kizAnime;
    public GameObject kapi;
    public AudioClip kapikapat;
    public AudioClip kapiac;
    public AudioClip kizses;
    public bool kizcikti;
    public bool kizyuru;
    public Vector3 kizsonPos;
    public AudioClip holses2;
    public bool sescal;
    public GameObject rightTouch;
    public GameObject peder;


    public Quaternion rotationpeder;
    public GameObject seytanKafa;

	// Use this for initialization
    void Start()
    {
        timer = 0.0f;
        atSallanma = false;
        kizAnime.SetActive(false);
        kizcikti = false;
        kizyuru = false;
        // End point of the figure's walk: 5 units along world -x from where it starts.
        kizsonPos = new Vector3(kizAnime.transform.position.x - 5.0f, kizAnime.transform.position.y, kizAnime.transform.position.z);
        colliderPos =  transform.position;
        sescal = false;
    }
	
	// Update is called once per frame
    void Update()
    {
        if (atSallanma == true && sayac == 1)
        {
            timer += Time.deltaTime;
            if (timer <= 15.0f)
            {
                atOyuncak.GetComponent<Animation>().Play("balance");
            }
		
            // At 15 seconds the rocking and the loop stop and the trigger comes back down to
            // colliderPos so later entries can register.
            if (timer >= 15.0f)
            {
                atSallanma = false;
                atOyuncak.GetComponent<Animation>().Stop();
                	GetComponent<AudioSource>().Stop();
                transform.position = colliderPos;
                timer = 0.0f;
            }
        }
        if (sayac == 7)
        {
            if (kizyuru == true)
            {
                // Lerp by deltaTime moves the figure a shrinking fraction of the remaining gap to
                // kizsonPos each frame.
                kizAnime.transform.position = Vector3.Lerp(kizAnime.transform.position, kizsonPos, Time.deltaTime);

            }

        }
    }
    /// <summary>
    /// Timing: sound at once, door opens at 0.3 s, walk starts at 0.6 s, door closes at 1.6 s,
    /// figure hidden at 2.3 s.
    /// </summary>
    IEnumerator KizKapat()
    {
        kizAnime.SetActive(true);
        AudioSource.PlayClipAtPoint(kizses, kizAnime.transform.position);
        yield return new WaitForSeconds(0.3f);
        AudioSource.PlayClipAtPoint(kapiac, kapi.transform.position);
        kapi.gameObject.GetComponent<Animation>().Play("open");
        yield return new WaitForSeconds(0.3f);
        kizyuru = true;
        // A speed of -1.5 runs the walk clip backwards at one and a half times its normal rate.
        kizAnime.GetComponent<Animation>()["walk3hızlı"].speed = -1.5f;
        kizAnime.GetComponent<Animation>().Play("walk3hızlı");
        yield return new WaitForSeconds(1.0f);
        kapi.gameObject.GetComponent<Animation>().Play("close");
        AudioSource.PlayClipAtPoint(kapikapat, kapi.transform.position);
        yield return new WaitForSeconds(0.7f);
        kizAnime.SetActive(false);
    }

	//----------------------Collider---------------

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            sayac++;
			
            if (sayac == 1)
            {
                if (atSallanma == false)
                {
                    atSallanma = true;
                    // Moving the trigger to y 50 keeps sayac at 1 while the horse rocks; a second
                    // entry would stop Update's timer branch.
                    transform.position = new Vector3(transform.position.x, 50.0f, transform.position.z);
                }
            }
            if (sayac == 1)
            {
                // timer is still 0 on the first entry, so this test passes and the looping horse
                // sound starts.
                if (timer <= 15.0f)
                {
		
               	GetComponent<AudioSource>().clip = atSes;
           		GetComponent<AudioSource>().loop = true;
              	GetComponent<AudioSource>().Play(); 
                }
            }
            if (sayac == 7)
            {
                if (kizcikti == false)
                {
                    rightTouch.SetActive(false);
                    kizAnime.GetComponent<Animation>().Play("nefes");
                    StartCoroutine(KizKapat());
                    kizcikti = true;
                }

            }
            // Because sayac only rises, this sound plays once, on the fourteenth entry.
            if (sayac == 14)
            {
                if (sescal == false)
                {
                AudioSource.PlayClipAtPoint(holses2, transform.position);
                }

            }
        }
    }
    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            if (sayac == 7)
            {
                // LookRotation aims from peder to seytanKafa; Slerp by deltaTime times 6 turns
                // peder part of the way there on each physics step.
                rotationpeder = Quaternion.LookRotation(seytanKafa.transform.position - peder.transform.position);
                peder.transform.rotation = Quaternion.Slerp(peder.transform.rotation, rotationpeder, Time.deltaTime * 6.0f);

            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Any exit snaps peder to a fixed 10 degree tilt about x, undoing the turn.
            peder.transform.localEulerAngles = new Vector3(10, 0, 0);
            rightTouch.SetActive(true);

        }
    }

}
