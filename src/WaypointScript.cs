using UnityEngine;

public class WaypointScript : MonoBehaviour {
	public static bool colliderTrue1;
	// Use this for initialization
	void Start () {
		colliderTrue1=false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Only an Enemy-tagged collider sets the shared static flag, once.
		if(other.gameObject.tag == "Enemy" && !colliderTrue1)
		{	
			colliderTrue1=true;

		}
		
	}
}
