/*
 * Toggles a switch per click. The up click shows on and keeps digicode1OK false. The down click
 * shows off, sets the flag true and resets i to 0, so the flag is true only while the switch is
 * down. Both indicators start hidden.
 */
using UnityEngine;

public class pano21 : MonoBehaviour {
	public GameObject pano11button;
	public int i;
	public bool buttonbool;
	/// <summary>
	/// Separate from the same-named statics in the other switch classes; it is read as
	/// pano21.digicode1OK.
	/// </summary>
	public static bool digicode1OK;
	public AudioClip code1ses;
	public GameObject on;
	public GameObject off;
	public GameObject pano11ses;
	// Use this for initialization
	void Start () 
	{
		digicode1OK = false;
		buttonbool = false;
		i = 0;
		on.SetActive(false);
		off.SetActive(false);
		

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnClick()
	{
		if(i <= 2 && !buttonbool)
		{
			i += 1;
			
			if(i ==1)
			{
				AudioSource.PlayClipAtPoint(code1ses, pano11ses.gameObject.transform.position);
				pano11button.GetComponent<Animation>().Play("up");
				on.SetActive(true);
				off.SetActive(false);
				digicode1OK = false;
				
			}
			if(i ==2)
			{
				AudioSource.PlayClipAtPoint(code1ses,pano11ses.gameObject.transform.position);
				pano11button.GetComponent<Animation>().Play("down");
				on.SetActive(false);
				off.SetActive(true);
				digicode1OK = true;
				i = 0;
			}
		}
	}
}
