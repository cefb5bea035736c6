/*
 * Saves a checkpoint when the player enters this trigger, storing its number and the player's
 * current lamp oil.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {
    public int point;
    

	void Start () {
	
	}
	
	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // A First value of 20 makes Game_Manager skip its tips.
            PlayerPrefs.SetInt("First",20);
            PlayerPrefs.SetInt("CheckPoint", point);
            PlayerPrefs.SetFloat("LampOil", col.GetComponent<Player>().Oil);
        }
    }
}
