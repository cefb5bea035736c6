/*
 * Opens two gates through their Animators when the player interacts inside this trigger. The
 * opened state is stored in PlayerPrefs, so a later load reopens the gates in Awake.
 */
using UnityEngine;
 
public class OpenNewGate : MonoBehaviour {
 
	public GameObject r_gate;
	public GameObject l_gate;
 
	public bool open;
	public AudioClip opensound;

	public Animator right_g;
	public Animator left_g;
	
	void Awake(){
		right_g = r_gate.GetComponent <Animator>();
		left_g = l_gate.GetComponent <Animator>();

		// GetInt returns 0 for a missing key, so the gates start closed until the key has been
		// written as 1.
		if (PlayerPrefs.GetInt ("GateOpen02") == 1) {

			OpenGates();
			open = true;
		}

	}

	void OnTriggerStay (Collider other) {
		if(other.gameObject.tag == "Player")
		{
			// While the gate is closed, the player's interactable flag is raised on each step;
			// once it is open, the flag is lowered.
			if(!open){
				other.GetComponent<Player>().interact.interactable = true;
				if(!open &&  other.GetComponent<Player>().clicked)
				{
					open = true;
					OpenGates();
					if (PlayerPrefs.GetInt ("Audio") == 1) {
						GetComponent<AudioSource>().PlayOneShot(opensound);
					}
					
					PlayerPrefs.SetInt ("GateOpen02", 1);
				}
			}
			else{
				other.GetComponent<Player>().interact.interactable = false;
			}
		}
		
	}
	void OnTriggerExit (Collider col) {
		if(col.tag=="Player")
		{
			col.GetComponent<Player>().interact.interactable = false;
		}
	}
	public void OpenGates () {
		right_g.Play ("R_GateOpen");
		left_g.Play ("L_GateOpen");
	}
 
 
	void Start () {
 
	}
 
	void Update () {
 
	}
}
