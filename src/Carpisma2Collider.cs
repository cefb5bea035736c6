using UnityEngine;

public class Carpisma2Collider : MonoBehaviour {

	public static bool carpti2 = false;

	// Use this for initialization
	void Start () 
	{
		// Reset here because the static flag would otherwise survive scene reloads.
		carpti2 = false;
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == ("car")) 
		{
			carpti2= true;
		}
	}
}
