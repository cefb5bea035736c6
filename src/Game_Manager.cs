/*
 * Sets up a scene. It can reset saved progress, records the scene number, and, unless a checkpoint
 * was reached, plays a timed sequence of tutorial tips.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// LERPIN' MAIN!
/// </summary>

public class Game_Manager : MonoBehaviour {
    public int scene;
    public GameObject move;
    public GameObject look;
    public GameObject lamp;
    public GameObject interact;
    public bool resetValues;
	
    void Awake()
    {
        // Awake runs before any Start in the scene, so a reset here leaves First at 1 and the tips
        // then play.
        if(resetValues == true)
        {
            PlayerPrefs.SetInt("CheckPoint", 0);
            PlayerPrefs.SetFloat("LampOil", 100);
            PlayerPrefs.SetInt("First", 1);
            PlayerPrefs.SetInt("Gateopen01", 0);
            PlayerPrefs.SetInt("GateOpen02", 0);
            PlayerPrefs.SetInt("HavePipe1", 0);
        }
		 
	}
	void Start () {
        PlayerPrefs.SetInt("Scene", scene);
        // CheckPoint sets First to 20. Any other value, including an unset 0, shows the tips.
        if (PlayerPrefs.GetInt("First") != 20)
        {
            StartCoroutine(tips());
        }
	}
    //This is the tutorial at the beginning of the game
    IEnumerator tips()
    {
        // The tips run one after another: move and look for 6 s, lamp for 5 s, interact for 4 s,
        // with short gaps, about 15.9 s in all.
        yield return new WaitForSeconds(.5f);
        move.SetActive(true);
        look.SetActive(true);
        yield return new WaitForSeconds(6);
        move.SetActive(false);
        look.SetActive(false);
        yield return new WaitForSeconds(.2f);
        lamp.SetActive(true);
        yield return new WaitForSeconds(5);
        lamp.SetActive(false);
        yield return new WaitForSeconds(.2f);
        interact.SetActive(true);
        yield return new WaitForSeconds(4);
        interact.SetActive(false);
    }
	
	void Update () {
    }
}
