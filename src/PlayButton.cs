using UnityEngine;

public class PlayButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Button click handler; starts the game by loading Scene2.
	/// </summary>
	void OnClick()
	{
		Application.LoadLevel ("Scene2");
	}
}
