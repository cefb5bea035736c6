using UnityEngine;
using UnityEngine.UI; 	//Always used when accessing the UI

public class Manager : MonoBehaviour {
	public GameObject PauseMenu; 					//The pause menu
	public GameObject hud;							//The HUD
	public GameObject pads;							//Jumping and Rolling
	public Button audiobutton;						//Audio button 
	public Sprite soundon;							//Image for sound ON
	public Sprite soundoff;							//Image for sound OFF

	private bool paused;							//Pause bool used to determine if the game is paused

	private bool sound = true; 						//Sound bool used to determine if sound is on

	void Awake() {

	}

	void Start() {
		sound = PlayerPrefs.GetInt("Audio") == 1;		//Sound bool starts from the stored preference
	}


	void Update () {

	}

	/// <summary>
	/// The same call both pauses and resumes, toggling on paused, which starts false.
	/// </summary>
	public void Pause() {								//Pause method 

		if(!paused) {										//If not paused then...
			PauseMenu.SetActive (true);						//The pause menu is enabled
			hud.SetActive(false);							//The Hud and the pads are disabled
			pads.SetActive(false);							

			Time.timeScale = 0f; 							//Timescale is 0, canceling all movement

			paused = true;									//Paused is set to true

		}

		else if (paused) {									//If paused then...
			hud.SetActive(true);							//HUD and pads enabled
			pads.SetActive(true);

			PauseMenu.SetActive (false);					//Pausemenu disabled

			Time.timeScale = 1f;							//Timescale back to normal

			paused = false;									//Paused is set to false
		}


	}

	public void Quit() {								//Quit method
		Application.Quit ();							//Exits the game

	}

	public void MainMenu(){								//Mainmenu method
		// Time.timeScale is global and survives scene loads, so without this reset the main menu
		// would open frozen when left from the pause screen.
		Time.timeScale = 1f;							//Timescale to 1 back on it's normal value

		Application.LoadLevel("MainMenu");				//Loading the MainMenu scene

	}

	/// <summary>
	/// Flips sound, which Start reads from the "Audio" preference, and stores the new value.
	/// </summary>
	public void Audio(){								//Audio method

		if(sound) {										//If sound bool is true...
			PlayerPrefs.SetInt("Audio", 0); 			//Sound preferce is stored to 0

			audiobutton.image.sprite = soundoff;		//Sprite is changed to OFF image
			sound = false;								//Sound bool is false
		}
		else if(!sound) {								//else if sound bool is false...
			PlayerPrefs.SetInt("Audio", 1);				//Sound preferce is stored to 1

			audiobutton.image.sprite = soundon;			//Sprite is changed to ON image
			sound = true;								//Sound bool is true
		}
	}
}
