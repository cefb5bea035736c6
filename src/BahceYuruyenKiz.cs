/*
 * Runs a one-time courtyard scare. The static avluSayac counts player entries, and only the first
 * entry plays a sound and shows waypoint1. While the player stays, seytanhol1 runs and peder turns
 * toward seytanKafa, until WaypointScript.colliderTrue1 is true or the player leaves.
 */
using UnityEngine;

[SerializeAll]
public class BahceYuruyenKiz : MonoBehaviour {
	public GameObject peder;
	public Quaternion rotationpeder;
	public AudioClip holses1Clip;
	/// <summary>
	/// The counter is static, so all instances share it, and Start does not reset it.
	/// </summary>
	public static int avluSayac = 0;
	public bool avlukizcikti;
	public GameObject seytanhol1;
	public GameObject seytanKafa;
	public GameObject waypoint1;
	public GameObject rightTouch;

	// Use this for initialization
	void Start () {
		seytanhol1.SetActive (false);
		waypoint1.SetActive (false);
		avlukizcikti = false;
			
	}

	// Update is called once per frame
	void Update () {
		// Checked every frame, so the runner stays hidden once colliderTrue1 is true.
		if (WaypointScript.colliderTrue1 == true) 
		{
			seytanhol1.SetActive(false);
			rightTouch.SetActive(true);
		}
	}

	void OnTriggerEnter(Collider other) 
	{

		if(other.tag == "Player")
		{
			// A second entry raises the counter to 2, so none of the avluSayac == 1 branches run
			// again.
			avluSayac++;
			print (avluSayac);
			if(avluSayac==1)
			{
				rightTouch.SetActive(false);
				waypoint1.SetActive (true);
				AudioSource.PlayClipAtPoint(holses1Clip,seytanhol1.transform.position);
			}
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player" && avluSayac == 1 && WaypointScript.colliderTrue1 == false) 
		{
			seytanhol1.SetActive(true);
			seytanhol1.gameObject.GetComponent<Animation>().Play("kosma");
			seytanhol1.gameObject.GetComponent<Animation>()["kosma"].speed =1.5f;
			rotationpeder = Quaternion.LookRotation(seytanKafa.transform.position-peder.transform.position);
			// With t = deltaTime * 6, at 60 fps peder turns about 10% of the remaining angle each
			// frame.
			peder.transform.rotation = Quaternion.Slerp(peder.transform.rotation, rotationpeder, Time.deltaTime*6);
			avlukizcikti = true;
			

		}

	}

	void OnTriggerExit(Collider other) 
	{
		if (other.gameObject.tag == "Player" && avluSayac == 1) 
		{
			seytanhol1.gameObject.GetComponent<Animation>().Stop("kosma");
			seytanhol1.SetActive (false);
			waypoint1.SetActive(false);
			// Puts peder back at a fixed 10-degree tilt.
			peder.transform.localEulerAngles = new Vector3(10,0,0);
			rightTouch.SetActive(true);
		}
	}




}
