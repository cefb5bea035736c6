using UnityEngine;

public class MainMenuButton : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {
	
	}

    /// <summary>
    /// NGUI calls this when the widget is clicked. The scene named MainMenu must be in the build
    /// settings.
    /// </summary>
    void OnClick()
    {
        Application.LoadLevel("MainMenu");
    }
}
