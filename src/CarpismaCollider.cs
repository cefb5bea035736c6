/*
 * When an object tagged car enters this trigger, this sets the static carpti flag and stops
 * peder's caranime animation.
 */
using UnityEngine;

public class CarpismaCollider : MonoBehaviour {
	public static bool carpti;
	public GameObject peder;
	
	void Start () {
		carpti=false;
	}

	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "car") 
		{
			carpti=true;
			peder.gameObject.GetComponent<Animation>().Stop("caranime");
		}
	}
}
