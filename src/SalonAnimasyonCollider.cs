/*
 * Drives a chain of scripted scares in a hall, keyed to how many times a Player-tagged collider
 * has entered this trigger. OnTriggerEnter counts entries in sayac and fires one-shot events at
 * counts 5, 9, 15 and 22. OnTriggerStay starts the count-2, count-5 and count-30 effects while the
 * player stays inside, and OnTriggerExit stops them. The count-9 chair levitation is only armed by
 * OnTriggerEnter through ColliderTrue and is then played out frame by frame in Update with two
 * timers. LambaYak is a coroutine started at counts 5, 9 and 15 that steps a light through a fixed
 * flicker pattern, and several bool flags keep these effects from restarting on every frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SalonAnimasyonCollider : MonoBehaviour {

	public GameObject dolap;
	public AudioClip dolapses;
	/// <summary>
	/// Guards the cabinet effect. It is set once the effect starts at count 2, or when the player
	/// leaves at count 2, and the count-30 effect clears it again so that one plays only once.
	/// </summary>
	private bool dolapSallandi;

	public Light lamba;
	/// <summary>
	/// isiklaryandi is set only by OnTriggerExit at count 5 and marks that scare as over. isik
	/// keeps OnTriggerStay from restarting the girl and the flicker on every physics step.
	/// </summary>
	public bool isiklaryandi;
	public bool isik;
	public AudioClip isikses;
	/// <summary>
	/// Number of times a Player-tagged collider has entered this trigger; every event below is
	/// keyed to an exact value. Start leaves it untouched, so counting begins from the serialized
	/// value.
	/// </summary>
	public int sayac;

	public GameObject kiz;
	public AudioClip kizses;

	public Light salonlamba;

	public GameObject sandalye1;
	public GameObject sandalye2;
	public GameObject sandalye3;
	public GameObject sandalye4;
	public GameObject sandalye5;
	public GameObject sandalye6;
	private Vector3 sandalyeV1;
	private Vector3 sandalyeV2;
	private Vector3 sandalyeV3;
	private Vector3 sandalyeV4;
	private Vector3 sandalyeV5;
	private Vector3 sandalyeV6;
	public AudioClip sandalyeses;
	public AudioClip sandalyeses2;
	public AudioClip sandalyeses3;
	public AudioClip sandalyeses4;
	public AudioClip sandalyeses5;
	/// <summary>
	/// sandalyehavada ends the 4 s rising phase. objelerHavada marks the whole chair sequence done,
	/// so Update never repeats it. ColliderTrue is set by OnTriggerEnter at count 9 and is what
	/// lets Update start the sequence.
	/// </summary>
	public bool sandalyehavada;
	public bool objelerHavada;
	public bool ColliderTrue;
	public AudioClip sandalyelerses;
	/// <summary>
	/// timer measures the 4 s rise and timer2 the 2.65 s hover-and-drop that follows; each is reset
	/// to zero when its phase ends.
	/// </summary>
	private float timer;
	private float timer2;
	/// <summary>
	/// Where this trigger sits at Start. Update lifts the trigger to height 50 during the chair
	/// rise and moves it back here afterwards.
	/// </summary>
	private Vector3 colliderBaslangicPos;

	public Rigidbody tablo1;
	public Rigidbody tablo2;
	public Rigidbody tablo3;
	public bool forceuygula;
	public AudioClip tablo1ses;
	public AudioClip tablo2ses;
	public AudioClip tablo3ses;


	// Use this for initialization
	void Start () {
		// Captured before anything moves the object, because Update relies on it to put the
		// trigger back.
		colliderBaslangicPos = transform.position;
		timer = 0.0f;
		timer2 = 0.0f;
		sandalyehavada = false;
		objelerHavada = false;
		ColliderTrue = false;
		dolapSallandi = false;
		isiklaryandi = false;
		isik = false;
		// The girl starts hidden; OnTriggerStay shows her at count 5.
		kiz.SetActive (false);
		// Chairs fall normally until count 9, and the paintings float with gravity off until count
		// 22 turns it on.
		sandalye1.gameObject.GetComponent<Rigidbody> ().useGravity = true;
		sandalye2.gameObject.GetComponent<Rigidbody> ().useGravity = true;
		sandalye3.gameObject.GetComponent<Rigidbody> ().useGravity = true;
		sandalye4.gameObject.GetComponent<Rigidbody> ().useGravity = true;
		sandalye5.gameObject.GetComponent<Rigidbody> ().useGravity = true;
		sandalye6.gameObject.GetComponent<Rigidbody> ().useGravity = true;
		forceuygula = false;
		tablo1.GetComponent<Rigidbody>().useGravity = false;
		tablo2.GetComponent<Rigidbody>().useGravity = false;
		tablo3.GetComponent<Rigidbody>().useGravity = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Targets are rebuilt every frame from each chair's current x and z, with y fixed at 14,
		// so the Lerp below only pulls the chairs straight up toward that height.
		sandalyeV1 = new Vector3 (sandalye1.transform.position.x, 14.0f, sandalye1.transform.position.z);
		sandalyeV2 = new Vector3 (sandalye2.transform.position.x, 14.0f, sandalye2.transform.position.z);
		sandalyeV3 = new Vector3 (sandalye3.transform.position.x, 14.0f, sandalye3.transform.position.z);
		sandalyeV4 = new Vector3 (sandalye4.transform.position.x, 14.0f, sandalye4.transform.position.z);
		sandalyeV5 = new Vector3 (sandalye5.transform.position.x, 14.0f, sandalye5.transform.position.z);
		sandalyeV6 = new Vector3 (sandalye6.transform.position.x, 14.0f, sandalye6.transform.position.z);

		// The chair sequence runs only while sayac stays exactly 9, OnTriggerEnter has armed it,
		// and it has not yet finished. Gravity is switched off at the top of every frame; in the
		// drop phase it is switched back on later in the same frame, and that later assignment
		// wins.
		if (sayac == 9 && objelerHavada == false && ColliderTrue == true) {
			sandalye1.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			sandalye2.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			sandalye3.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			sandalye4.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			sandalye5.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			sandalye6.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			timer = timer + Time.deltaTime;




			if (sandalyehavada == false) {
				// Lerp with t = Time.deltaTime closes that fraction of the remaining gap each
				// frame, giving an exponential approach rather than a fixed speed. At 50 fps, t =
				// 0.02: a chair at y 0 reaches 0.28 after the first frame, and after 4 s it is
				// about 1 - 0.98^200 ≈ 98% of the way to 14.
				sandalye1.transform.position = Vector3.Lerp (sandalye1.transform.position, sandalyeV1, Time.deltaTime);
				sandalye2.transform.position = Vector3.Lerp (sandalye2.transform.position, sandalyeV2, Time.deltaTime);
				sandalye3.transform.position = Vector3.Lerp (sandalye3.transform.position, sandalyeV3, Time.deltaTime);
				sandalye4.transform.position = Vector3.Lerp (sandalye4.transform.position, sandalyeV4, Time.deltaTime);
				sandalye5.transform.position = Vector3.Lerp (sandalye5.transform.position, sandalyeV5, Time.deltaTime);
				sandalye6.transform.position = Vector3.Lerp (sandalye6.transform.position, sandalyeV6, Time.deltaTime);
				// Keeps this trigger at height 50 for the whole rise; it returns to
				// colliderBaslangicPos when the sequence ends.
				transform.position = new Vector3 (transform.position.x, 50.0f, transform.position.z);
				// Rising chairs are turned into triggers so they pass through other colliders
				// instead of pushing against them.
				sandalye1.gameObject.GetComponent<Collider> ().isTrigger = true;
				sandalye2.gameObject.GetComponent<Collider> ().isTrigger = true;
				sandalye3.gameObject.GetComponent<Collider> ().isTrigger = true;
				sandalye4.gameObject.GetComponent<Collider> ().isTrigger = true;
				sandalye5.gameObject.GetComponent<Collider> ().isTrigger = true;
				sandalye6.gameObject.GetComponent<Collider> ().isTrigger = true;

			}

			// After 4 s of rising, the hover-and-drop phase begins. sandalyehavada never goes back
			// to false, so the lift above stops for good.
			if (timer >= 4.0f) {
				sandalyehavada = true;
				timer = 0.0f;
			}
			if (sandalyehavada == true) {
				timer2 = timer2 + Time.deltaTime;
				// The colliders are made solid again so the chairs land on the floor when gravity
				// returns.
				sandalye1.gameObject.GetComponent<Collider> ().isTrigger = false;
				sandalye2.gameObject.GetComponent<Collider> ().isTrigger = false;
				sandalye3.gameObject.GetComponent<Collider> ().isTrigger = false;
				sandalye4.gameObject.GetComponent<Collider> ().isTrigger = false;
				sandalye5.gameObject.GetComponent<Collider> ().isTrigger = false;
				sandalye6.gameObject.GetComponent<Collider> ().isTrigger = false;

				// At 2.45 s into the phase gravity is restored and the chairs start to fall. This
				// overrides the useGravity = false at the top of the block for the rest of the
				// phase.
				if (timer2 >= 2.45f) {
					sandalye1.gameObject.GetComponent<Rigidbody> ().useGravity = true;
					sandalye2.gameObject.GetComponent<Rigidbody> ().useGravity = true;
					sandalye3.gameObject.GetComponent<Rigidbody> ().useGravity = true;
					sandalye4.gameObject.GetComponent<Rigidbody> ().useGravity = true;
					sandalye5.gameObject.GetComponent<Rigidbody> ().useGravity = true;
					sandalye6.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				}

				// 0.2 s after the drop the landing sounds play: five clips for six chairs, with
				// none at sandalye4. Setting objelerHavada here makes the outer condition false,
				// so this block, the sounds and the trigger's return happen on one frame only.
				if (timer2 >= 2.65f) {
					AudioSource.PlayClipAtPoint (sandalyeses, sandalye1.transform.position);
					AudioSource.PlayClipAtPoint (sandalyeses2, sandalye3.transform.position);
					AudioSource.PlayClipAtPoint (sandalyeses3, sandalye5.transform.position);
					AudioSource.PlayClipAtPoint (sandalyeses4, sandalye6.transform.position);
					AudioSource.PlayClipAtPoint (sandalyeses5, sandalye2.transform.position);
					objelerHavada = true;
					transform.position = colliderBaslangicPos;
					timer2 = 0.0f;
				}


			}
		}
	
	}

	/// <summary>
	/// Coroutine that steps a light through a fixed intensity pattern. Each if is tested when
	/// execution reaches it, so the branch that runs depends on sayac at that moment, and after one
	/// branch finishes the later tests see the current sayac.
	/// </summary>
	IEnumerator LambaYak() {

		// Started once at sayac 5: OnTriggerStay sets isik right after starting it.
		if (sayac == 5 && isik == false && isiklaryandi == false) {
			// Flicker on lamba: the range is widened to 3 for the pattern, the waits add up to
			// about 1.82 s, and the light is left at intensity 3 with range 2.
			lamba.range = 3.0f;
			lamba.intensity = 5.4f;
			yield return new WaitForSeconds (0.1f);
			lamba.intensity = 0.1f;
			yield return new WaitForSeconds (0.2f);
			lamba.intensity = 5.0f;
			yield return new WaitForSeconds (0.15f);
			lamba.intensity = 0.1f;
			yield return new WaitForSeconds (0.05f);
			lamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.15f);
			lamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.05f);
			lamba.intensity = 5.8f;
			yield return new WaitForSeconds (0.1f);
			lamba.intensity = 0.3f;
			yield return new WaitForSeconds (0.05f);
			lamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.45f);
			lamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.08f);
			lamba.intensity = 5.2f;
			yield return new WaitForSeconds (0.13f);
			lamba.intensity = 0.4f;
			yield return new WaitForSeconds (0.07f);
			lamba.intensity = 5.7f;
			yield return new WaitForSeconds (0.12f);
			lamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.12f);
			lamba.intensity = 3.0f;
			lamba.range = 2.0f;
		}



		// Hall-light flicker for the chair scene, started by OnTriggerEnter at count 9 before
		// Update has set objelerHavada. Its waits add up to about 6.67 s, close to the 4 + 2.65 s
		// the chair sequence takes in Update, and it ends at intensity 3.
		if (sayac == 9 && objelerHavada == false) {
			salonlamba.intensity = 3.6f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 0.1f;
			yield return new WaitForSeconds (0.2f);
			salonlamba.intensity = 4.0f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 0.1f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 2.8f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 0.3f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.45f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.08f);
			salonlamba.intensity = 3.2f;
			yield return new WaitForSeconds (0.13f);
			salonlamba.intensity = 0.4f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 4.1f;
			yield return new WaitForSeconds (0.3f);
			salonlamba.intensity = 0.6f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.13f);
			salonlamba.intensity = 5.1f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.2f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 0.5f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 1.0f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 5.4f;
			yield return new WaitForSeconds (0.5f);
			salonlamba.intensity = 0.3f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 3.9f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 5.8f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 0.3f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.45f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.08f);
			salonlamba.intensity = 3.2f;
			yield return new WaitForSeconds (0.13f);
			salonlamba.intensity = 0.4f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 2.7f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 4.1f;
			yield return new WaitForSeconds (0.3f);
			salonlamba.intensity = 0.6f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.13f);
			salonlamba.intensity = 5.1f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.2f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 0.5f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 1.0f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 3.4f;
			yield return new WaitForSeconds (0.2f);
			salonlamba.intensity = 3.0f;
			
		}

		// Same intensity and timing steps as the count-9 branch, on the same light, but without
		// the objelerHavada check.
		if (sayac == 15) {
			salonlamba.intensity = 3.6f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 0.1f;
			yield return new WaitForSeconds (0.2f);
			salonlamba.intensity = 4.0f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 0.1f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 2.8f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 0.3f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.45f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.08f);
			salonlamba.intensity = 3.2f;
			yield return new WaitForSeconds (0.13f);
			salonlamba.intensity = 0.4f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 4.1f;
			yield return new WaitForSeconds (0.3f);
			salonlamba.intensity = 0.6f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.13f);
			salonlamba.intensity = 5.1f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.2f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 0.5f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 1.0f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 5.4f;
			yield return new WaitForSeconds (0.5f);
			salonlamba.intensity = 0.3f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 3.9f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 5.8f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 0.3f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.45f);
			salonlamba.intensity = 0.0f;
			yield return new WaitForSeconds (0.08f);
			salonlamba.intensity = 3.2f;
			yield return new WaitForSeconds (0.13f);
			salonlamba.intensity = 0.4f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 2.7f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 4.1f;
			yield return new WaitForSeconds (0.3f);
			salonlamba.intensity = 0.6f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 4.7f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.13f);
			salonlamba.intensity = 5.1f;
			yield return new WaitForSeconds (0.12f);
			salonlamba.intensity = 0.2f;
			yield return new WaitForSeconds (0.2f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.05f);
			salonlamba.intensity = 0.5f;
			yield return new WaitForSeconds (0.15f);
			salonlamba.intensity = 3.7f;
			yield return new WaitForSeconds (0.07f);
			salonlamba.intensity = 1.0f;
			yield return new WaitForSeconds (0.1f);
			salonlamba.intensity = 3.4f;
			yield return new WaitForSeconds (0.2f);
			salonlamba.intensity = 3.0f;

		}

	}
		



	/// <summary>
	/// Counts each entry by a Player-tagged collider and fires the one-shot events tied to the new
	/// count; entries by anything else are ignored.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		if (other.gameObject.tag == "Player" ) {
			// The count is incremented before the checks, so the entry that makes the count 9 is
			// the one that runs the count-9 event.
			sayac++;

			if (sayac == 5 && isiklaryandi == false) {			

	
				// The girl's voice plays at her position while she is still inactive; she only
				// appears through OnTriggerStay.
				AudioSource.PlayClipAtPoint (kizses, kiz.transform.position);
				// The one AudioSource on this object is reused by the count-2, count-5 and
				// count-30 effects, each swapping its clip before playing. Here it loops until
				// OnTriggerExit at count 5 stops it.
				GetComponent<AudioSource> ().clip = isikses;
				GetComponent<AudioSource> ().loop = true;
				GetComponent<AudioSource> ().Play ();
			}

			if (sayac == 9 && objelerHavada == false) {
				AudioSource.PlayClipAtPoint (sandalyelerses, transform.position);
				// This only arms the chair sequence; Update does the moving from its next run on.
				ColliderTrue = true;






				// LambaYak reads sayac = 9 and objelerHavada = false on entry, so it runs the
				// hall-light branch.
				StartCoroutine (LambaYak ());
			}

			if (sayac == 15) {
				AudioSource.PlayClipAtPoint (isikses, salonlamba.transform.position);
				StartCoroutine (LambaYak ());
			}


			// isKinematic must be cleared first, because a kinematic Rigidbody ignores AddForce
			// and gravity. forceuygula limits this to one push.
			if (sayac == 22 && forceuygula == false) {
				tablo1.GetComponent<Rigidbody> ().isKinematic = false;
				tablo2.GetComponent<Rigidbody> ().isKinematic = false;
				tablo3.GetComponent<Rigidbody> ().isKinematic = false;
				forceuygula = true;
				tablo1.GetComponent<Rigidbody> ().useGravity = true;
				tablo2.GetComponent<Rigidbody> ().useGravity = true;
				tablo3.GetComponent<Rigidbody> ().useGravity = true;
				// The forces use the default ForceMode.Force, so each is applied over the next
				// physics step. tablo1 gets two perpendicular pushes of 150, about 212 combined,
				// heading left and back; tablo2 and tablo3 are pushed back with 680 and 400.
				tablo1.GetComponent<Rigidbody> ().AddForce (Vector3.left * 150.0f);
				tablo1.GetComponent<Rigidbody> ().AddForce (Vector3.back * 150.0f);
				tablo2.GetComponent<Rigidbody> ().AddForce (Vector3.back * 680.0f);
				tablo3.GetComponent<Rigidbody> ().AddForce (Vector3.back * 400.0f);
				AudioSource.PlayClipAtPoint (tablo1ses, tablo1.transform.position);
				AudioSource.PlayClipAtPoint (tablo2ses, tablo2.transform.position);
				AudioSource.PlayClipAtPoint (tablo3ses, tablo3.transform.position);
			}

		}

	}

	/// <summary>
	/// Runs on every physics step while a collider stays inside; the flags keep the count-2,
	/// count-5 and count-30 effects from restarting on each step.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") {

			if (sayac == 2 && dolapSallandi == false){
				// The cabinet animation plays at 2.6 times its speed with the cabinet sound
				// looping, and both keep going until OnTriggerExit at count 2 stops them.
				dolap.GetComponent<Animation>() ["SalonIckiDolapAnimasyon"].speed = 2.6f;
				dolap.GetComponent<Animation>().Play("SalonIckiDolapAnimasyon");
				GetComponent<AudioSource> ().clip = dolapses;
				GetComponent<AudioSource> ().loop = true;
				GetComponent<AudioSource> ().Play ();
				dolapSallandi = true;
			}


			// The girl shows and the lamp flickers once; exit sets isiklaryandi and hides her for
			// good.
			if (sayac == 5 && isiklaryandi == false && isik == false) {
				kiz.SetActive (true);
				kiz.GetComponent<Animation> () ["bored"].speed = 1f;
				kiz.GetComponent<Animation> ().Play ("bored");


				StartCoroutine (LambaYak ());
				isik = true;


			}

			// Count 30 plays the cabinet effect a second time. It needs dolapSallandi to be true
			// from count 2 and clears it at once, so it runs a single time.
			if (sayac == 30 && dolapSallandi == true) {

				dolap.GetComponent<Animation> () ["SalonIckiDolapAnimasyon"].speed = 2.6f;
				dolap.GetComponent<Animation> ().Play ("SalonIckiDolapAnimasyon");
				GetComponent<AudioSource> ().clip = dolapses;
				GetComponent<AudioSource> ().loop = true;
				GetComponent<AudioSource> ().Play ();
				dolapSallandi = false;
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {

			// Leaving at count 2 stops the cabinet and sets dolapSallandi even if the stay effect
			// never started. That blocks the count-2 effect and still leaves count 30 able to run.
			if(sayac == 2){
				dolap.GetComponent<Animation>().Stop();
				GetComponent<AudioSource>().Stop();
				dolapSallandi = true;
			}

			// Stops the looping light sound started on entry. LambaYak's flicker is not cancelled
			// and plays out on its own.
			if (sayac == 5) {
			
				GetComponent<AudioSource> ().Stop ();
				isik = true;
				isiklaryandi = true;
				kiz.SetActive(false);
			}

			// Stops the second cabinet effect. dolapSallandi is already false from OnTriggerStay,
			// so nothing can start it again.
			if (sayac == 30) {
				dolap.GetComponent<Animation> ().Stop ();
				GetComponent<AudioSource> ().Stop ();
				dolapSallandi = false;
			}
		}
	}


}
