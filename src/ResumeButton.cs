/*
 * Hides the pause overlay and restores normal game speed when clicked.
 */
using UnityEngine;

public class ResumeButton : MonoBehaviour {

	public UISprite pauseTexture;
	public GameObject pauseT;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick()
	{
		pauseT.SetActive(false);
		Time.timeScale = 1;
	}
}
