using UnityEngine;

public class SkipButton : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick()
	{
		// The banner is removed only when an AdController object exists in the scene.
		if(GameObject.Find("AdController")!= null){
			GameObject.Find("AdController").SendMessage("DestroyBanner");
		}
		Application.LoadLevel("Scene1");
	}
}
