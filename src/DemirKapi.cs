/*
 * A locked gate. While the Player stands in its trigger, a new touch on openButton opens the gate
 * if boruAnahtar.anahtarAl is set. Otherwise it plays the locked sound and animation and shows the
 * label. Leaving the trigger hides the label again.
 */
using UnityEngine;

public class DemirKapi : MonoBehaviour {

	public UILabel demirkapiLabel;
	public GameObject demirkapiLabelSetActive;
	public GUITexture openButton;
	/// <summary>
	/// Set once the gate opens and never cleared here.
	/// </summary>
	private bool kapiAcikmi;

	public AudioClip kilitses;
	public AudioClip kapises;
	public GameObject chainshell;

	void Start () {
		kapiAcikmi=false;
		demirkapiLabelSetActive.SetActive(false);
		chainshell.SetActive(false);
	}

	void Update () {
	
	}
	void OnTriggerStay(Collider other)
	{
		
		if(other.gameObject.tag == "Player")
		{
			if(Input.touches.Length == 0)
			{
			}
			else
			{
				for(int a=0; a < Input.touchCount; a++)
				{
					if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(a).position))
					{	
						if(Input.GetTouch(a).phase == TouchPhase.Began)
						{
							// kapiAcikmi stops the open sound and animation from replaying on
							// later taps.
							if(boruAnahtar.anahtarAl && !kapiAcikmi)
							{

								AudioSource.PlayClipAtPoint(kapises, transform.position);
								GetComponent<Animation>().CrossFade("unlockedAndOpen");
								kapiAcikmi=true;
							}


						}
						if(Input.GetTouch(a).phase == TouchPhase.Began)
						{
								if(!boruAnahtar.anahtarAl)
							{
								
								AudioSource.PlayClipAtPoint(kilitses, transform.position);
								GetComponent<Animation>().CrossFade("locked");
								demirkapiLabelSetActive.SetActive(true);
							} 
						}
					}
				
				}
			}
		}
	
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			demirkapiLabelSetActive.SetActive(false);
		}
	
	}
}
