/*
 * Plays a blink animation on both eye objects every ten seconds, counting down with frame time.
 * The first blink comes ten seconds after start.
 */
using UnityEngine;

public class GozKirp : MonoBehaviour 
{
    public GameObject goz1;
    public GameObject goz2;
    private bool kirpma;
    private float timer = 10f;
	// Use this for initialization
	void Start () 
    {
      
	}
	
	// Update is called once per frame
	void Update ()
    {
        timer -= Time.deltaTime;

        if (timer <= 0)
        {
            // The countdown restarts at exactly 10 and drops any overshoot, so each interval can
            // run up to one frame longer.
            timer = 10f;
            kirpma = true;

          
        }
        if (kirpma == true)
        {
            goz2.gameObject.GetComponent<Animation>().Play("Plane.001|Plane.001Action");
            goz1.gameObject.GetComponent<Animation>().Play("Plane|PlaneAction");
            // Cleared in the same frame, so each timeout starts the animations only once.
            kirpma = false; 
        }
	}
}
