using UnityEngine;

public class QuitButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Button click handler; exits the application on press.
	/// </summary>
	void OnClick()
	{
		Application.Quit ();
	}
}
