using UnityEngine;

public class KuyuMakara : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Consumes Kuyu's one-shot flag so rollUp starts once per raise.
		if(Kuyu.kuyuMakara)
		{
			GetComponent<Animation>().CrossFade("rollUp");
			Kuyu.kuyuMakara=false;
		}
	}
}
