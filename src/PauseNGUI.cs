/*
 * Hides pauseT at start; OnClick shows it and sets Time.timeScale to 0, which freezes scaled time.
 */
using UnityEngine;


public class PauseNGUI : MonoBehaviour {

	public UISprite pauseTexture;
	public GameObject pauseT;


	// Use this for initialization
	void Start () {
		pauseT.SetActive(false);
	}
	

	void OnClick(){
		pauseT.SetActive(true);
		Time.timeScale=0;
	}
}
