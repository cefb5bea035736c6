/*
 * Holds the player's state, which the world triggers read: the click flag, the items carried and
 * the lamp oil. Awake restores the spawn point, oil, gate pipe and sound settings from PlayerPrefs
 * before Start runs. Start disables the interact button and begins the lamp drain loop. The holy
 * cross button has a timed cooldown, shown through a radial fill.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Player : MonoBehaviour 
{
	public Image LampOil;
	public Button interact;
	public GameObject Lamp;
	public float Oil = 100;
	public bool islamp = true;
	public bool clicked;
	public bool OpenGardenGate;
	public Image pipe;
	public bool hasChurchKey;
	public GameObject Key;
	public bool hasWellHandle;
	public bool hasCross;
	public bool sound = true;
	public Button HolyCross;
	public Image cross;
	public Transform StartPoint;
	public Transform CheckPoint1;
	public Transform CheckPoint2;
	public int spawn;
	

	void Awake ()
	{
		// A CheckPoint value of 1 or 2 picks that checkpoint; any other value, including an unset
		// 0, spawns at StartPoint.
		spawn = PlayerPrefs.GetInt("CheckPoint");

		if (spawn == 1)
		{
			transform.localPosition = CheckPoint1.localPosition; 
		}
		else if (spawn == 2)
		{
			transform.localPosition = CheckPoint2.localPosition;
		}
		else 
		{
			transform.localPosition = StartPoint.localPosition;
		}

		// Saved oil of 90 or more, or an unset key read as 100, is reset to a full 100.
		if (PlayerPrefs.GetFloat("LampOil", 100) < 90){
			Oil = PlayerPrefs.GetFloat("LampOil");		
		}
		else {
			Oil = 100;		
		}
	

		if (PlayerPrefs.GetInt("HavePipe1") == 1){
			OpenGardenGate = true;
				}
		else {
			OpenGardenGate = false;
		}

		if (PlayerPrefs.GetInt ("Audio") == 1){
			sound = true;
		}
		else {
			sound = false;
		}


	}
	
		

	void Start () 
	{
		interact.interactable = false;
		StartCoroutine(LampUse());
	}

	public void CallHolyCross()
	{
		StartCoroutine(UseHolyCross());
	}

	private IEnumerator UseHolyCross()
	{
		HolyCross.interactable = false;
		cross.fillAmount = 0;
		StartCoroutine(fillCross());

		yield return new WaitForSeconds(20f);
		HolyCross.interactable = true;
		cross.fillAmount = 1;
		
	}

	/// <summary>
	/// Adds 0.025 every 0.5 s, so a fill from 0 takes 40 steps, about 20 s, which matches the
	/// cooldown in UseHolyCross that then sets the fill to 1.
	/// </summary>
	private IEnumerator fillCross()
	{
		cross.fillAmount += 0.025f;
		yield return new WaitForSeconds(0.5f);
		if (cross.fillAmount < 1f)
		{
			StartCoroutine(fillCross());
		}

	}


	public void onClick()
	{
		StartCoroutine(click());
	}

	/// <summary>
	/// Keeps clicked true across two end-of-frame waits so that the OnTriggerStay handlers in
	/// PipePickups, Well and WellRamp can see the press.
	/// </summary>
	private IEnumerator click()
	{
		clicked = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		clicked = false;

	}
	
	/// <summary>
	/// Drains one unit every 1.5 s while islamp is set, so a full 100 lasts 150 s; the bar shows
	/// Oil/100, and at 0 the lamp turns off. Each tick starts the next one.
	/// </summary>
	private IEnumerator LampUse()
	{
		yield return new WaitForSeconds(1.5f);
		if (islamp == true && Oil > 0){
			Oil = Oil - 1;
				LampOil.fillAmount = Oil / 100;
				}

		if (Oil <= 0){
			Lamp.SetActive(false);
			}
		else {
			Lamp.SetActive(true);
		}
		StartCoroutine(LampUse());
	}
}	
