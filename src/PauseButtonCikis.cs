using UnityEngine;

public class PauseButtonCikis : MonoBehaviour {

	public UISprite pauseTexture;
	public GameObject pauseT;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Closes the pause panel and restores normal time.
	/// </summary>
	void OnClick(){
		pauseT.SetActive(false);
		Time.timeScale=1;
	}
}
