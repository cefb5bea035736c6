/*
 * Plays a scripted flicker on one light while the static flag EvAvluAnimation.avlukizIsikYandi is
 * true, then lowers that flag to end the run. Another script raises the flag and this one lowers
 * it. The intensity for each frame comes from a chain of threshold checks against a timer that
 * grows by frame time.
 */
using UnityEngine;

public class LambaYanipSonme : MonoBehaviour 
{
    /// <summary>
    /// Seconds since the current flicker run began; it is zeroed when the run ends.
    /// </summary>
    private float timerLight;

    public Light lamba;

	// Use this for initialization
	void Start () 
    {
        timerLight = 0.0f;
        // Resting intensity before the first run; the run ends at 4 rather than this value, so
        // after one run the light stays brighter than at start.
        lamba.intensity = 2.0f;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (EvAvluAnimation.avlukizIsikYandi == true)
        {
            // Time only accumulates while the flag is set, so between runs the timer holds still.
            timerLight += Time.deltaTime;

            // These are separate ifs, not else-ifs, so every threshold already passed writes in
            // turn and the highest one wins. Example: at timerLight 0.82 the 0.50, 0.60 and 0.80
            // branches all run and the frame ends at 4.0. New steps must keep the thresholds
            // ascending.
            if (timerLight >= 0.50f)
            {
                lamba.intensity = 3.4f;
            }
            if (timerLight >= 0.60f)
            {
                lamba.intensity =  0.5f;
            }
            if (timerLight >= 0.80f)
            {
                lamba.intensity = 4.0f;
            }
            if (timerLight >= 0.85f)
            {
                lamba.intensity = 0.1f;
            }
            if (timerLight >= 0.90f)
            {
                lamba.intensity = 3.4f;
            }
            if (timerLight >= 1.00f)
            {
                // Short steps can be skipped by a slow frame: a jump from 0.99 to 1.06 runs this
                // branch and then the 1.05 one, so the 0.0 is never rendered.
                lamba.intensity = 0.0f;
            }
            if (timerLight >= 1.05f)
            {
                lamba.intensity = 4.5f;
            }
            if (timerLight >= 1.42f)
            {
                lamba.intensity = 0.0f;
            }
            if (timerLight >= 1.48f)
            {
                lamba.intensity = 5.0f;
            }
            if (timerLight >= 1.61f)
            {
                lamba.intensity = 0.0f;
            }
            if (timerLight >= 1.68f)
            {
                lamba.intensity = 3.7f;
            }
            if (timerLight >= 1.80f)
            {
                lamba.intensity = 0.4f;
            }
            if (timerLight >= 1.91f)
            {
                lamba.intensity = 4.2f;
            }
            if (timerLight >= 2.20f)
            {
                lamba.intensity = 0.0f;
            }

            if (timerLight >= 2.28f)
            {
                lamba.intensity = 3.7f;
            }
            if (timerLight >= 2.35f)
            {
                lamba.intensity = 0.9f;
            }
            if (timerLight >= 2.50f)
            {
                lamba.intensity = 4.7f;
            }
            if (timerLight >= 2.55f)
            {
                lamba.intensity = 0.0f;
            }

            if (timerLight >= 2.62f)
            {
                lamba.intensity = 4.7f;
            }
            if (timerLight >= 2.80f)
            {
                lamba.intensity = 0.9f;
            }
            if (timerLight >= 2.86f)
            {
                lamba.intensity = 3.7f;
            }
            if (timerLight >= 2.95f)
            {
                lamba.intensity = 0.9f;
            }
            if (timerLight >= 3.10f)
            {
                lamba.intensity = 4.0f;
            }
            if (timerLight >= 3.15f)
            {
                lamba.intensity = 0.9f;
            }
            if (timerLight >= 3.28f)
            {
                lamba.intensity = 4.7f;
            }
            if (timerLight >= 3.35f)
            {
                lamba.intensity = 0.9f;
            }
            if (timerLight >= 3.42f)
            {
                lamba.intensity = 2.7f;
            }
            if (timerLight >= 3.65f)
            {
                lamba.intensity = 0.0f;
            }
            if (timerLight >= 3.72f)
            {
                lamba.intensity = 4.1f;
            }
            if (timerLight >= 3.77f)
            {
                lamba.intensity = 1.2f;
            }
            if (timerLight >= 3.85f)
            {
                // Last step: leaves the light at 4, rewinds the timer and lowers the shared flag,
                // so Update stops changing the intensity until the flag is raised again.
                lamba.intensity = 4f;
                timerLight = 0.0f;
                EvAvluAnimation.avlukizIsikYandi = false;
            }
        }
    }
}
