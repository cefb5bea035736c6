using UnityEngine;

public class AileTakip : MonoBehaviour {

	public Transform target;
	private NavMeshAgent navComponent;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Sets the destination every frame so the agent keeps following a moving target.
		GetComponent<NavMeshAgent>().destination = target.position;


	}
}
