using UnityEngine;

public class NewGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Always starts SceneGiris and never checks for a resumable save.
	/// </summary>
	void OnClick() 
	{
		Application.LoadLevel ("SceneGiris");
	}
}
