/*
 * Plays ses1 once on this object's AudioSource when the Player first enters; sescal blocks
 * repeats.
 */
using UnityEngine;

public class Labirent2 : MonoBehaviour {
	public bool sescal;
	
	public AudioClip ses1;
	
	void Start () {
		sescal=false;
	}
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player" && !sescal)
		{
			GetComponent<AudioSource>().PlayOneShot(ses1);
			sescal=true;
		}
		
	}
}
