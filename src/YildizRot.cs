using UnityEngine;

public class YildizRot : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	// Spins in place at 8 degrees per second, independent of frame rate.
	transform.RotateAround(transform.position, Vector3.down, 8 * Time.deltaTime);
	}
}
