/*
 * Loops a light through a fixed flicker pattern about 3.85 s long. Update adds frame time to
 * timerLight and then runs every threshold test in order, so the last threshold already passed
 * sets the intensity for that frame. For example, at timerLight 1.5 the tests up to 1.48 pass and
 * the light ends at 5.0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SalonIsik : MonoBehaviour {

	private float timerLight;
	public Light lamba;

	// Use this for initialization
	void Start () {
		timerLight = 0.0f;
		lamba.intensity = 2f;
	}
	
	// Update is called once per frame
	void Update () {

		timerLight = timerLight + Time.deltaTime;

		if (timerLight >= 0.5f) {
			lamba.intensity = 3.4f;
		}
		if (timerLight >= 0.6f) {
			lamba.intensity = 0.5f;
		}
		if (timerLight >= 0.8f) {
			lamba.intensity = 4.0f;
		}
		if (timerLight >= 0.85f) {
			lamba.intensity = 0.1f;
		}
		if (timerLight >= 0.9f) {
			lamba.intensity = 3.4f;
		}
		if (timerLight >= 1.0f) {
			lamba.intensity = 0.0f;
		}
		if (timerLight >= 1.05f) {
			lamba.intensity = 4.5f;
		}
		if (timerLight >= 1.42f) {
			lamba.intensity = 0.0f;
		}
		if (timerLight >= 1.48f) {
			lamba.intensity = 5.0f;
		}
		if (timerLight >= 1.61f) {
			lamba.intensity = 0.0f;
		}
		if (timerLight >= 1.68f) {
			lamba.intensity = 3.7f;
		}
		if (timerLight >= 1.8f) {
			lamba.intensity = 0.4f;
		}
		if (timerLight >= 1.91f) {
			lamba.intensity = 4.2f;
		}
		if (timerLight >= 2.2f) {
			lamba.intensity = 0.0f;
		}
		if (timerLight >= 2.28f) {
			lamba.intensity = 3.7f;
		}
		if (timerLight >= 2.35f) {
			lamba.intensity = 0.9f;
		}
		if (timerLight >= 2.5f) {
			lamba.intensity = 4.7f;
		}
		if (timerLight >= 2.55f) {
			lamba.intensity = 0.0f;
		}
		if (timerLight >= 2.62f) {
			lamba.intensity = 4.7f;
		}
		if (timerLight >= 2.8f) {
			lamba.intensity = 0.9f;
		}
		if (timerLight >= 2.86f) {
			lamba.intensity = 3.7f;
		}
		if (timerLight >= 2.95f) {
			lamba.intensity = 0.9f;
		}
		if (timerLight >= 3.1f) {
			lamba.intensity = 4.0f;
		}
		if (timerLight >= 3.15f) {
			lamba.intensity = 0.9f;
		}
		if (timerLight >= 3.28f) {
			lamba.intensity = 4.7f;
		}
		if (timerLight >= 3.35f) {
			lamba.intensity = 0.9f;
		}
		if (timerLight >= 3.42f) {
			lamba.intensity = 2.7f;
		}
		if (timerLight >= 3.65f) {
			lamba.intensity = 0.0f;
		}
		if (timerLight >= 3.72f) {
			lamba.intensity = 4.1f;
		}
		if (timerLight >= 3.77f) {
			lamba.intensity = 1.2f;
		}
		// Wraps the cycle by setting intensity 2.2 and putting the timer back to zero, which drops
		// any overshoot past 3.85. Until 0.5 s no test passes, so the light stays at 2.2, or at 2
		// on the first cycle from Start.
		if (timerLight >= 3.85f) {
			lamba.intensity = 2.2f;
			timerLight = 0.0f;
		}
	
	}


}
