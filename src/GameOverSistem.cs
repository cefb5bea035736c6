/*
 * Every 120 seconds, picks one element of kizlar at random, shows it and hides the rest; until the
 * first pick, all of them stay hidden. Start hides the objects and zeroes the timer. Update adds
 * frame time to the timer and makes a new pick when it reaches 120. The indices 0 to 12 are
 * written out in both methods, so the array must hold at least thirteen objects.
 */
using UnityEngine;

public class GameOverSistem : MonoBehaviour {
	/// <summary>
	/// Start and each branch in Update index this directly from 0 through 12, so it needs at least
	/// thirteen elements, while the random draw uses its full length.
	/// </summary>
	public GameObject[] kizlar;
	/// <summary>
	/// The index drawn on the last two-minute tick; only values 0 through 12 have a matching branch
	/// below.
	/// </summary>
	public int sayim;
	/// <summary>
	/// Seconds counted since startup or since the last pick.
	/// </summary>
	public float timer;

	// Use this for initialization
	void Start () {

		// Hiding all thirteen means nothing shows until the first pick, about 120 seconds after
		// start.
		timer = 0;
		kizlar[0].SetActive (false);
		kizlar[1].SetActive (false);
		kizlar[2].SetActive (false);
		kizlar[3].SetActive (false);
		kizlar[4].SetActive (false);
		kizlar[5].SetActive (false);
		kizlar[6].SetActive (false);
		kizlar[7].SetActive (false);
		kizlar[8].SetActive (false);
		kizlar[9].SetActive (false);
		kizlar[10].SetActive (false);
		kizlar[11].SetActive (false);
		kizlar[12].SetActive (false);
		}
	
	// Update is called once per frame
	void Update () {

		// Adding Time.deltaTime counts real seconds, so the check below fires roughly every two
		// minutes whatever the frame rate.
		timer+= Time.deltaTime;
		if (timer >= 120) {
			// The integer overload of Random.Range leaves out its upper bound, so with 13 elements
			// this gives 0 to 12. The same index can come up twice in a row, and then the same
			// object just stays shown.
			sayim = Random.Range (0, kizlar.Length);
			// Setting the timer back to 0, rather than subtracting 120, drops any overshoot: a
			// frame that ends at 120.03 starts the next interval from zero, so intervals run
			// slightly past two minutes.
			timer = 0;
			// Each branch shows only the element at sayim and hides the other twelve, so at most
			// one is visible after a pick. If kizlar holds more than 13 entries, a draw of 13 or
			// higher matches no branch and the previous object stays shown.
			if (sayim == 0) {
				kizlar[0].SetActive (true);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 1) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (true);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 2) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (true);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 3) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (true);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 4) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (true);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 5) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (true);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 6) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (true);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
	
			if (sayim == 7) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (true);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 8) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (true);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 9) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (true);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 10) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (true);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (false);	
			}
			if (sayim == 11) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (true);
				kizlar[12].SetActive (false);	
			}
			// This is the highest index handled, and it sets the minimum array size that all these
			// branches rely on.
			if (sayim == 12) {
				kizlar[0].SetActive (false);
				kizlar[1].SetActive (false);
				kizlar[2].SetActive (false);
				kizlar[3].SetActive (false);
				kizlar[4].SetActive (false);
				kizlar[5].SetActive (false);
				kizlar[6].SetActive (false);
				kizlar[7].SetActive (false);
				kizlar[8].SetActive (false);
				kizlar[9].SetActive (false);
				kizlar[10].SetActive (false);
				kizlar[11].SetActive (false);
				kizlar[12].SetActive (true);	
			}
		}
	}

}
