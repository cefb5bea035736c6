using UnityEngine;
using System.Collections;

[SerializeAll]
public class labirentkiz1 : MonoBehaviour {

public bool kizcik;
public AudioClip kizses;
public GameObject kiz;


	// Use this for initialization
	void Start () {
		kizcik=false;
		kiz.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {

	
	}

	/// <summary>
	/// The girl shows for about 0.4 seconds while her animation runs 3.6 times faster, then she is
	/// hidden for good.
	/// </summary>
	IEnumerator KizCiksin(){

		yield return new WaitForSeconds (0.01f);

		kiz.SetActive(true);
		AudioSource.PlayClipAtPoint(kizses,kiz.transform.position);
		
		kiz.GetComponent<Animation>()["duvar_kalkma"].speed=3.6f;
		kiz.GetComponent<Animation>().Play("duvar_kalkma");

		
		yield return new WaitForSeconds (0.4f);
		kiz.SetActive(false);


		kizcik=true;

	}
		


	void OnTriggerEnter(Collider other)
	{
		// The flag is set on the first entry, so the scare runs once.
		if(other.gameObject.tag=="Player"&& kizcik == false)
		{

			StartCoroutine(KizCiksin());
			kizcik=true;


		}

	}
}
