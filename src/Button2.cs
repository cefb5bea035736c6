/*
 * Runs a timed tap challenge. el blinks for five seconds, then deger drains every frame and each
 * OnClick raises it, by amounts that depend on deger's band. buttonbas lets clicks count from the
 * 5 s mark until deger reaches 1. Emptying plays a sound once and reaching -1.7 loads GameOverg.
 * Filling freezes the gauge and runs a scripted ending that loads MainMenu.
 */
using UnityEngine;

public class Button2 : MonoBehaviour {
	
	
	public AudioClip tusses;
	public GameObject cameraOda;
	public float deger;
	public GameObject kiz;
	public UISlider gaz;
	public float timer;
	public AudioClip gokizses;
	bool caldi;
	private bool buttonbas;
	private bool kizsonanime;
	public GameObject chair;
	public GameObject kelepceler;
	public GameObject isiklar;
	public GameObject isik;
	private float timer2;
	public AudioClip finishses;
	private bool caldi2;
	public AudioClip sonses;
	bool caldi3;
	bool caldi4;
	public AudioClip ses4;
	public GameObject end;
	public UILabel endlabel;
	public float maxdeger = 1f;
	/// <summary>
	/// Drain per second is this rate times the band's multiplier. With defaults that is about 1.0
	/// below a quarter, 0.06 up to 0.5, 0.02 up to 0.75 and 0.018 above.
	/// </summary>
	public float eksilecek = 0.02f;
	public float eksilecek2 = 0.01f;
	public float eksilecek3 = 0.001f;
	public float eksilecek4 = 0.0009f;
	public float artideger = 0.13f;
	public float artideger2 = 0.01f;
	public float artideger3 = 0.0043f;
	public float artideger4 = 0.0035f;
	public GameObject isik2;
	public GameObject pederel;
	public GameObject el;
	public UISprite els;
	
	// Use this for initialization
	void Start () {
		deger = 0.5f;
		timer = 0f;
		kiz.GetComponent<Animation>().Play("seytan_1");
		buttonbas = false;
		caldi = false;
		kizsonanime = false;
		timer2 = 0f;
		isiklar.SetActive(false);
		isik.SetActive(false);
		caldi2 = false;
		caldi3 = false;
		caldi4 = false;
		end.SetActive(false);
		isik2.SetActive(false);
		el.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		// Up to 4.8 s, el alternates every 0.4 s, starting hidden; it stays shown until the 5 s
		// mark hides it.
		timer += Time.deltaTime;
		if(timer > 0f)
		{
			if(timer <= 0.4f)
			{
				el.SetActive(false);
			}
			if(timer <= 0.8f && timer > 0.4f)
			{
		    el.SetActive(true);
			}
			if(timer <= 1.2f && timer > 0.8f)
			{
				el.SetActive(false);
			}
			if(timer <= 1.6f && timer > 1.2f)
			{
				el.SetActive(true);
			}
			if(timer <= 2f && timer > 1.6f)
			{
				el.SetActive(false);
			}
			if(timer <= 2.4f && timer > 2f)
			{
				el.SetActive(true);
			}
			if(timer <= 2.8f && timer > 2.4f)
			{
				el.SetActive(false);
			}
			if(timer <= 3.2f && timer > 2.8f)
			{
				el.SetActive(true);
			}
			if(timer <= 3.6f && timer > 3.2f)
			{
				el.SetActive(false);
			}
			if(timer <= 4f && timer > 3.6f)
			{
				el.SetActive(true);
			}
			if(timer <= 4.4f && timer > 4f)
			{
				el.SetActive(false);
			}
			if(timer <= 4.8f && timer > 4.4f)
			{
				el.SetActive(true);
			}
		}
		if(timer >= 5f)
		{	
			el.SetActive(false);
			buttonbas = true;
			 // Bands are tested low to high and deger only drops, so each frame at most one band
			 // drains it. The lowest band has no floor, so deger keeps falling below 0.
			 if(deger <= maxdeger/4)
			 {
				deger -= eksilecek * Time.deltaTime * 50;
			 }
			if(deger > maxdeger/4 && deger <= 0.5f )
			{
				deger -= eksilecek2 * Time.deltaTime * 6;
			}
			if(deger > 0.5f && deger <= 0.75f )
			{
				deger -= eksilecek3 * Time.deltaTime * 20;
			}
			if(deger > 0.75f && deger < 1f)
			{
				deger -= eksilecek4 * Time.deltaTime * 20;
			}
			
			if(deger <= 0f)
			{
				if(caldi == false)
				{
				caldi = true;
				cameraOda.GetComponent<AudioSource>().clip = gokizses;
				cameraOda.GetComponent<AudioSource>().PlayOneShot (gokizses);
				}
				// At the default rate deger falls about 1 per second below 0, so this loads
				// roughly 1.7 s after the gauge empties.
				if(deger <= -1.7f)
				{
					deger = 0f;
					Application.LoadLevel("GameOverg");
				}
			}
			
			// deger is pinned to maxdeger, so with maxdeger 1 this branch runs on every later
			// frame and drives the ending.
			if(deger >= 1f)
			{
				buttonbas = false;
				deger = 	maxdeger;
				eksilecek = 0f;
				eksilecek2 = 0f;
				eksilecek3 = 0f;
				eksilecek4 = 0f;
				// Ending timeline in timer2 seconds: ses4 at 0.2, sonses at 6.2, isik spins from
				// 6.3, isiklar grows each frame from 7 to 13.5, finishses at 13.8, isik2 grows
				// from 15 to 18, end shows at 18 and MainMenu loads at 28.
				timer2 += Time.deltaTime;
				if(timer2 >= 0.2f && caldi4 == false)
				{
					caldi4 = true;
					cameraOda.GetComponent<AudioSource>().clip = ses4;
					cameraOda.GetComponent<AudioSource>().PlayOneShot (ses4);
						
				}
				if(timer2 >= 6.2f && caldi3 == false)
				{
					caldi3 = true;
					cameraOda.GetComponent<AudioSource>().clip = sonses;
					cameraOda.GetComponent<AudioSource>().PlayOneShot (sonses);
				}
				if(timer2 >= 6.3f)
				{	
					isik.SetActive(true);
					isik.transform.RotateAround(isik.transform.position, Vector3.down, 50 * Time.deltaTime);
					
					if(caldi2 == false && timer2 >= 13.8f)
					{
						caldi2 = true;
						cameraOda.GetComponent<AudioSource>().clip = finishses;
						cameraOda.GetComponent<AudioSource>().PlayOneShot (finishses);
					}
						if(timer2 >= 7f)
						{
						isiklar.SetActive(true);
						if(timer2 <= 13.5f)
						{
							isiklar.transform.localScale += new Vector3(0.003f,0.003f,0.003f);
						}
						if(timer2 >= 15f)
							{
							isik2.SetActive(true);
							
								if(timer2 <= 18f)
								{
									isik2.transform.localScale += new Vector3(0.1f,0.1f,0.1f);
									pederel.SetActive(false);
								}
							
							}
							if(timer2 >= 18f)
							{
								end.SetActive(true);
							}
						if(timer2 >= 28f)
						{
							Application.LoadLevel("MainMenu");
						}
							
					}
				}
				// Runs once, on the first ending frame, to push the chair, hide kelepceler and
				// switch the animation.
				if(kizsonanime == false)
				{
					chair.GetComponent<Rigidbody>().AddForce(Vector3.right * 280);
					kelepceler.SetActive(false);
					kizsonanime = true;
					kiz.GetComponent<Animation>().Play("yeni");
					cameraOda.GetComponent<AudioSource>().Stop ();
				}
			}
			
			gaz.value = Mathf.Lerp(gaz.value, deger/maxdeger, Time.deltaTime*20);
		}
		
	}
	
	void OnClick () 
	{
		if(buttonbas == true)
		{
			AudioSource.PlayClipAtPoint(tusses,cameraOda.transform.position);
			 // Bands are tested low to high and deger rises between tests, so one click can add in
			 // several bands. From 0.24 it gains 0.13 to reach 0.37, then 0.01 to reach 0.38.
			 // Below 0 no band matches, so clicks add nothing.
			 if(deger <= maxdeger/4 && deger >= 0)
			 {
				deger += artideger;
			 }
			if(deger > maxdeger/4 && deger <= 0.5f )
			{
				deger += artideger2;
			}
			if(deger > 0.5f && deger < 0.75f )
			{
				deger += artideger3;
			}
			if(deger > 0.75f && deger < 1f)
			{
				deger += artideger4;
			}
		}
		
	}
}
