/*
 * Toggles a switch on each click. The first click plays up, shows on and sets the static
 * digicode1OK true. The second click plays down, shows off, sets it false and resets i to 0, so
 * clicks alternate. Both indicators stay hidden until the first click.
 */
using UnityEngine;

public class pano11 : MonoBehaviour {
	public GameObject pano11button;
	public int i;
	public bool buttonbool;
	/// <summary>
	/// Static, so one value is shared by every pano11 instance; Start resets it.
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
				digicode1OK = true;
				
			}
			if(i ==2)
			{
				AudioSource.PlayClipAtPoint(code1ses,pano11ses.gameObject.transform.position);
				pano11button.GetComponent<Animation>().Play("down");
				on.SetActive(false);
				off.SetActive(true);
				digicode1OK = false;
				i = 0;
			}
		}
	}
}
