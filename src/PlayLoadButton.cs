using UnityEngine;

public class PlayLoadButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick() 
	{
		// Resumes only when a saved game exists; otherwise starts fresh in SceneGiris.
		if (LevelSerializer.CanResume) 
		{
			LevelSerializer.Resume ();
		} else 
		{
			Application.LoadLevel ("SceneGiris");
		}
	}
	
}
