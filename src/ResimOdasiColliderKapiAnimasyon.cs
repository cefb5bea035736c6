/*
 * Drives hall doors, lights and a sound from a static count of player entries into this trigger.
 * Before ResimOdaHol2Collider has shown the girl, entries one to three open the left or middle
 * door, and exits at the same counts close them. The third entry also sets kizcikti, which enables
 * the girl's trigger. Later entries only reach the seventh event (light sounds) and the sixteenth
 * (hall sound), each guarded by its own flag.
 */
using UnityEngine;

public class ResimOdasiColliderKapiAnimasyon : MonoBehaviour {

	public GameObject kapi;
	public GameObject kapi2;
	public AudioClip kapikapat;
	public AudioClip kapiac;
	public bool kapiacildi;
	/// <summary>
	/// Static and read by ResimOdaHol2Collider; Start zeroes it so a loaded scene starts counting
	/// over.
	/// </summary>
	public static int sayac=0;
	public static bool kizcikti;
	public GameObject isik;
	public GameObject isik2;
	public static bool isikyak;
	public AudioClip isikses;
	public AudioClip isikses2;
	public AudioClip holses;
	public bool sescikti;

	// Use this for initialization
	void Start () {
		kapiacildi = false;
		sayac = 0;
		kizcikti = false;
		isikyak = false;
		sescikti = false;
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player" && kapiacildi == false) {
			sayac++;

			//KIZ COLLIDER ÇIKMADAN ÖNCEKİ KAPI KAPAMALARI
			if(ResimOdaHol2Collider.kizciksin==false){
			//LEFT KAPI AÇMA
			if(sayac==1)
			{
				kapi.GetComponent<Animation>().Play("ouverture");
				AudioSource.PlayClipAtPoint(kapiac,kapi.transform.position);
			}

			//MIDDLE KAPI AÇMA
			if(sayac == 2)
			{
				kapi2.GetComponent<Animation>().Play("ouverture");
				AudioSource.PlayClipAtPoint(kapiac,kapi2.transform.position);
			}

			//RIGHT KAPI AÇMA
			if(sayac == 3 && kizcikti==false)
			{
				// The third opening reuses the first door, kapi, rather than kapi2.
				kapi.GetComponent<Animation>().Play("ouverture");
				AudioSource.PlayClipAtPoint(kapiac,kapi.transform.position);
				kizcikti=true;
			}
			}

			//ÇIKMASINDAN SONRA KAPI COLLIDERLARI ÇALIŞACAK
			if(sayac==7 && isikyak==false)
			{
				isikyak=true;
				AudioSource.PlayClipAtPoint(isikses,isik.transform.position);
				AudioSource.PlayClipAtPoint(isikses2,isik2.transform.position);
			}

			if(sayac==16 && sescikti==false)
			{
				AudioSource.PlayClipAtPoint(holses,transform.position);
				sescikti=true;
			}
			
		}

	}

	void OnTriggerExit(Collider other)
	{

		if (other.gameObject.tag == "Player" && kapiacildi == false) {
			
			if(sayac==1)
			{
				kapi.GetComponent<Animation>().Play("fermeture");
				AudioSource.PlayClipAtPoint(kapikapat,kapi.transform.position);

			}

			if(sayac==2)
			{
				kapi2.GetComponent<Animation>().Play("fermeture");
				AudioSource.PlayClipAtPoint(kapikapat,kapi2.transform.position);
			}
			
			// Once the girl has appeared, the third exit no longer closes this door.
			if(sayac==3 && ResimOdaHol2Collider.kizciksin==false)
			{
				kapi.GetComponent<Animation>().Play("fermeture");
				AudioSource.PlayClipAtPoint(kapikapat,kapi.transform.position);
			}
		}

	}
}
