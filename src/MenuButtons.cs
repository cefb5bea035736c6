/*
 * Runs the main menu buttons, with PlayerPrefs as the shared store between this menu and the game
 * scenes. Audio on or off is kept under the Audio key, and Continue is enabled only by the First
 * key. A new game resets the progress keys, waits for a scream clip to play and then loads the
 * intro scene. Continue loads a scene chosen by the saved Scene key. The Check methods put an ad
 * prompt in front of continuing, starting a new game or the pro action unless GlobalState reports
 * ads temporarily off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuButtons : MonoBehaviour
{
	public Sprite AudioOn;
	public Sprite AudioOff;
	public Button AudioButton;
	public AudioClip scream;
	public Button cont;
	public GameObject continueAdCheck;
	public GameObject newGameAdCheck;
	public GameObject proAdCheck;

	private string Scene;
	public GameObject AdsPage;

	private bool Audio_ = true;

	private int audioInt = 1;

	public int scene_ = 1;

	void Start () 
	{
		Scene = "Scene1";

		// An unset Audio key reads as 0, so Audio_ starts false on a first run; only the flag is
		// set here, while the sprite and volume change in SwitchAudio.
		audioInt = PlayerPrefs.GetInt ("Audio");
		Audio_ = audioInt == 1;
	}


	void Update()
	{
		// Continue is enabled only when First is exactly 20; StartNewGame writes 1, so after a new
		// game the button stays disabled until that key becomes 20.
		if (PlayerPrefs.GetInt ("First") == 20)
		{
			cont.interactable = true;
		}
		else
		{
			cont.interactable = false;
		}

	}

	public void HourAdFree()
	{
		GlobalState.TempAdsOff();
	}

	public void ToAdsPage()
	{
		if (!AdsPage.activeSelf)
		{
			AdsPage.SetActive (true);
		}
		else
		{
			AdsPage.SetActive(false);
		}
	}

	/// <summary>
	/// Flips the flag and saves it as 1 or 0 under Audio, the same key that Player.Awake and
	/// PipePickups read to decide on sound.
	/// </summary>
	public void SwitchAudio()
	{
		if  (Audio_ == true )
		{
			PlayerPrefs.SetInt ("Audio",0);
			Audio_ = false;
			AudioButton.image.sprite = AudioOff;
			GetComponent<AudioSource>().volume = 0f;

		}
		else
		{
			PlayerPrefs.SetInt ("Audio",1);
			Audio_ = true;
			AudioButton.image.sprite = AudioOn;
			GetComponent<AudioSource>().volume = 1f;

		}

	}

	// Exits the game when the Exit button is pressed
	public void Quit()
	{
		Application.Quit ();
	}
	
	// Starts a new game when the New Game button is pressed
	public void NewGame()
	{
		StartCoroutine(StartNewGame());
	}

	IEnumerator StartNewGame()
	{


		if (Audio_ == true){
		gameObject.GetComponent<AudioSource>().PlayOneShot(scream);}

		// Resets saved progress to full oil, no gate pipe, both gates closed and the start point;
		// the 1.5 s wait lets the scream play before the intro scene loads.
		PlayerPrefs.SetInt("First",1);

		PlayerPrefs.SetFloat ("LampOil",100f);
		PlayerPrefs.SetInt("HavePipe1",0);
		PlayerPrefs.SetInt("Gateopen01",0);

		PlayerPrefs.SetInt("GateOpen02",0);
		PlayerPrefs.SetInt("CheckPoint",0);	

		
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel("SceneGiris");
		
	}

	public void Continue()
	{

		gameObject.GetComponent<AudioSource>().PlayOneShot(scream);
		// A saved Scene of 1 or 2 loads that scene; any other value, including an unset key read
		// as 0, falls back to Scene1.
		if (PlayerPrefs.GetInt("Scene")==1) {
			Application.LoadLevel("Scene1");		
		}

		else if (PlayerPrefs.GetInt("Scene")==2) {
			Application.LoadLevel("Scene2");		
		}
		else {
			Application.LoadLevel("Scene1");		
		}


	}

	public bool adsCheck()
	{
		if (GlobalState.isTempAdsOff)
			return true;		
		
		return false;
	}

	/// <summary>
	/// All three Check methods act directly while ads are temporarily off, and otherwise show their
	/// own prompt object instead.
	/// </summary>
	public void CheckContinue()
	{
		if (adsCheck()){
			Continue();		
		}
		else {
			continueAdCheck.SetActive(true);		
		}
	}
	
	public void CheckNewGame()
	{
		if (adsCheck()){
			NewGame();		
		}
		else {
			newGameAdCheck.SetActive(true);		
		}
	}
	
	public void CheckPro()
	{
		if (adsCheck()){
			GetComponent<GPGUniversialTemplate>().NoAds();		
		}
		else {
			proAdCheck.SetActive(true);		
		}
	}
}	
