using UnityEngine;

public class HowtoPlayX : MonoBehaviour {
	public UISprite Howtoplay;
	public GameObject htp;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// Hides the how-to-play panel; nothing here shows it again.
		htp.SetActive(false);
	}
}
