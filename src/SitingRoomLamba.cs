/*
 * Flickers a light and briefly shows the kiz object the first time the player enters the trigger.
 * OnTriggerEnter counts entries in sayac. On the first entry it sets isikyansin, plays a sound at
 * the lamp and starts a coroutine that shows kiz for 3.35 s. While isikyansin is true, Update
 * steps lamba.intensity through a fixed timetable that ends at 3.35 s with the light off.
 */
using UnityEngine;
using System.Collections;

public class SitingRoomLamba : MonoBehaviour
{
    /// <summary>
    /// sayac only increases, so the effect runs once, when the count reaches exactly 1. If the
    /// Inspector starts it above 0, the effect never runs.
    /// </summary>
    public int sayac;

    private float timerLight;
    private bool isikyansin;

    public Light lamba;
    public AudioClip lambases;

    public GameObject kiz;
    public AudioClip kizses;

    void Start()
    {
        timerLight = 0;
        isikyansin = false;

        // The light stays dark until the timetable starts, and it stays at 0 for the first 0.5 s
        // of the timetable.
        lamba.intensity = 0;

        kiz.SetActive(false);

    }

    void Update()
    {
        // Each threshold check overwrites the one before it, so the last condition met wins. At
        // timerLight 0.82, the 0.5, 0.6 and 0.8 checks pass and intensity ends at 3; at 0.87, the
        // 0.85 check sets it to 0.1.
        if (isikyansin)
        {
            timerLight += Time.deltaTime;
            if (timerLight >= .5f)
            {
                lamba.intensity = 3;
            }
            if (timerLight >= .6f)
            {
                lamba.intensity = 0.5f;
            }
            if (timerLight >= .8f)
            {
                lamba.intensity = 3;
            }
            if (timerLight >= .85f)
            {
                lamba.intensity = 0.1f;
            }
            if (timerLight >= .9f)
            {
                lamba.intensity = 2.5f;
            }
            if (timerLight >= 1f)
            {
                lamba.intensity = 0;
            }
            if (timerLight >= 1.05f)
            {
                lamba.intensity = 2.5f;
            }
            if (timerLight >= 1.5f)
            {
                lamba.intensity = 0;
            }
            if (timerLight >= 1.61f)
            {
                lamba.intensity = 3;
            }
            if (timerLight >= 1.69f)
            {
                lamba.intensity = 0;
            }
            if (timerLight >= 1.75f)
            {
                lamba.intensity = 2.1f;
            }
            if (timerLight >= 1.9f)
            {
                lamba.intensity = 0;
            }
            if (timerLight >= 2.2f)
            {
                lamba.intensity = 3;
            }
            if (timerLight >= 2.3f)
            {
                lamba.intensity = 0;
            }
            if (timerLight >= 2.35f)
            {
                lamba.intensity = 2.5f;
            }
            if (timerLight >= 2.5f)
            {
                lamba.intensity = 0;
            }
            if (timerLight >= 2.75f)
            {
                lamba.intensity = 3.1f;
            }
            if (timerLight >= 2.9f)
            {
                lamba.intensity = 0;
            }
            if (timerLight >= 3.15f)
            {
                lamba.intensity = 2;
            }
            // The last step turns the light off and resets the timer and flag, which stops the
            // timetable. It cannot restart, because the sayac check in OnTriggerEnter passes only
            // once.
            if (timerLight >= 3.35f)
            {
                lamba.intensity = 0;
                timerLight = 0;
                isikyansin = false;
            }
        }

    }

    IEnumerator KizCikar()
    {
        kiz.SetActive(true);
        kiz.GetComponent<Animation>().Play("poz1");
        AudioSource.PlayClipAtPoint(kizses, kiz.transform.position);
        // The wait matches the 3.35 s end of the light timetable, so kiz disappears about when the
        // light goes out.
        yield return new WaitForSeconds(3.35f);
        kiz.SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            sayac += 1;
            if (sayac == 1 && !isikyansin)
            {
                isikyansin = true;
                AudioSource.PlayClipAtPoint(lambases, lamba.transform.position);
                StartCoroutine(KizCikar());
            }
        }

    }
}
