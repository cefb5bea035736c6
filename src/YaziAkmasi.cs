using UnityEngine;

public class YaziAkmasi : MonoBehaviour {
	public  GameObject yazi;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 0.0026 units per frame toward y 500, so speed follows frame rate.
		yazi.transform.position = Vector3.MoveTowards(yazi.transform.position, new Vector3(yazi.transform.position.x,500,yazi.transform.position.z), 0.0026F);

	}
}
