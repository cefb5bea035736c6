using UnityEngine;

public class music2 : MonoBehaviour {


public AudioClip disses;


public bool sescaldi;
// Use this for initialization
void Start () {

	
	sescaldi= false;

}

// Update is called once per frame
void Update () {


}



/// <summary>
/// Plays the clip once per scene load, on the first entry by the player.
/// </summary>
void OnTriggerEnter(Collider other)
{

	if(other.gameObject.tag=="Player"&& sescaldi==false)
	{

		GetComponent<AudioSource>().PlayOneShot(disses);
		sescaldi=true;

	}
}
}
