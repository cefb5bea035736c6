using UnityEngine;

public class rot : MonoBehaviour {

	public GameObject cube;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Orbits around the cube on the world z axis at 10 degrees per second, independent of
		// frame rate.
		transform.RotateAround(cube.transform.position,Vector3.forward,10* Time.deltaTime);


	}
}
