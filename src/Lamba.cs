/*
 * Flickers the light lamba on a repeating timeline while a looping sound plays. Start darkens the
 * light and begins the loop, and each Update picks an intensity from timerLight, restarting the
 * cycle every 5.65 s.
 */
using UnityEngine;

public class Lamba : MonoBehaviour {
	private float timerLight;
	public Light lamba;
	public AudioClip sesisik;
	public GameObject peder;
	// Use this for initialization
	void Start ()
	{
		timerLight = 0f;
		lamba.intensity = 0;
		GetComponent<AudioSource>().clip = sesisik;
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each frame starts at 3.4 and every threshold already passed overwrites it in turn, so
		// the last one reached wins. For timerLight 1.5 the final value is 5.
		lamba.intensity = 3.4f;
		timerLight += Time.deltaTime;
		if(timerLight >= 0.6f)
		{
			lamba.intensity = 0.5f;
		}
		if(timerLight >= 0.8f)
		{
			lamba.intensity = 2f;
		}
		if(timerLight >= 0.85f)
		{
			lamba.intensity = 0.1f;
			
			
		}
		if(timerLight >= 0.9f)
		{
			lamba.intensity = 3.4f;
		}
		if(timerLight >= 1f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 1.05f)
		{
			lamba.intensity = 1.5f;
		}
		if(timerLight >= 1.42f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 1.48f)
		{
			lamba.intensity = 5f;
		}
		if(timerLight >= 1.61f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 1.68f)
		{
			lamba.intensity = 3.7f;
		}
		if(timerLight >= 1.8f)
		{
			lamba.intensity = 0.4f;
		}
		if(timerLight >= 1.91f)
		{
			lamba.intensity = 2.2f;
		}
		if(timerLight >= 2.2f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 2.28f)
		{
			lamba.intensity = 3.7f;
		}
		if(timerLight >= 2.35f)
		{
			lamba.intensity = 0.2f;
		}
		if(timerLight >= 2.5f)
		{
			lamba.intensity = 2.7f;
		}
		if(timerLight >= 2.55f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 2.62f)
		{
			lamba.intensity = 4.7f;
		}
		if(timerLight >= 2.8f)
		{
			lamba.intensity = 0.3f;
		}
		if(timerLight >= 2.86f)
		{
			lamba.intensity = 3.7f;
		}
		if(timerLight >= 2.95f)
		{
			lamba.intensity = 0.1f;
		}
		if(timerLight >= 3.1f)
		{
			lamba.intensity = 1f;
		}
		if(timerLight >= 3.15f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 3.28f)
		{
			lamba.intensity = 3.7f;
		}
		if(timerLight >= 3.35f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 3.42f)
		{
			lamba.intensity = 1.7f;
		}
		if(timerLight >= 3.65f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 3.72f)
		{
			lamba.intensity = 4.1f;
		}
		if(timerLight >= 3.77f)
		{
			lamba.intensity = 0f;
		}
		// From 3.77 to 5.2 s the light stays dark, the longest pause in the cycle.
		if(timerLight >= 5.2f)
		{
			lamba.intensity = 4.1f;
		}
		if(timerLight >= 5.37f)
		{
			lamba.intensity = 0f;
		}
		if(timerLight >= 5.43f)
		{
			lamba.intensity = 4.1f;
		}
		if(timerLight >= 5.65f)
		{
			lamba.intensity = 1.2f;
			// This frame keeps 1.2; on the next frame timerLight is tiny again, so the cycle
			// restarts at 3.4.
			timerLight = 0f;
		}
		
	}
}
