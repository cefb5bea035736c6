using UnityEngine;

public class BahceVazoKirilma : MonoBehaviour {

	public bool vazoKirildimi;

	// Use this for initialization
	void Start () {
		vazoKirildimi = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnTriggerEnter(Collider other)
	{
		// The flag limits cutAndDig to the first player entry.
		if (other.gameObject.tag == "Player" && vazoKirildimi == false) 
		{
			GetComponent<Animation>().CrossFade("cutAndDig");
			vazoKirildimi = true;
		}


	}
}
