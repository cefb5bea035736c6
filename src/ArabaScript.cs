/*
 * Moves a car toward an end point with engine sound while the static flag CarpismaCollider.carpti
 * is false. Once that flag is true, the animations stop, the engine pitch drops, and two seconds
 * later Scene1 loads.
 */
using UnityEngine;

public class ArabaScript : MonoBehaviour {

	public GameObject camerraa;
	public float timer;
	public AudioClip disses;
	public AudioClip motorses;
	public GameObject car;
	public Transform bitisNoktasi;
	public float timer2;
	public bool sescalsin;


	// Use this for initialization
	void Start () {

		// Makes the one-shot sound play only on the first Update in which there is no collision.
		sescalsin = false;

		if(PlayerPrefs.GetInt("Audio")==1)
		{
			camerraa.GetComponent<AudioSource>().clip=(motorses);
			camerraa.GetComponent<AudioSource>().loop = true;
			camerraa.GetComponent<AudioSource>().Play();
		}

		timer2 = 0;
		timer = 0;
		car.GetComponent<Animation>().Play ("caranime");
		
		// A negative speed plays this clip backward.
		GetComponent<Animation>()["Cube_Cube.001|Cube_Cube.001Action"].speed = -0.978f;
		GetComponent<Animation>().Play ("Cube_Cube.001|Cube_Cube.001Action");
		
		// Putting this clip on layer 1 with weight 0.4 blends it over layer 0 instead of replacing
		// it.
		GetComponent<Animation>()["man|manAction"].layer = 1;
		GetComponent<Animation>().Play ("man|manAction");
		GetComponent<Animation>()["man|manAction"].weight = 0.4f;

	}

	
	// Update is called once per frame
	void Update () {

		timer += Time.deltaTime;

		if(!CarpismaCollider.carpti)
		{

			if(!sescalsin)
			{
				sescalsin=true;

				if(PlayerPrefs.GetInt("Audio")==1)
				{
					GetComponent<AudioSource>().clip=(disses);
					GetComponent<AudioSource>().PlayOneShot(disses);
				}
			}
			

			// The step is a fixed 0.4 units per Update call, and the car stops exactly on
			// bitisNoktasi.
			car.transform.position = Vector3.MoveTowards(car.transform.position,bitisNoktasi.position,(0.4f));
		}

		if (CarpismaCollider.carpti) 
		{


			// timer2 only counts while carpti is true, so the scene loads two seconds after the
			// collision.
			timer2 += Time.deltaTime;

			GetComponent<Animation>().Stop ("Cube_Cube.001|Cube_Cube.001Action");
			GetComponent<Animation>().Stop ("man|manAction");
			camerraa.GetComponent<AudioSource> ().pitch = 0.3f; 

			if (timer2 >= 2) {

				Application.LoadLevel("Scene1");
			
			}

		}




		if (timer >= 0 && !CarpismaCollider.carpti) 
		{

			// timer resets at 4, so the pitch only falls from 1.0 to about 0.944. For example,
			// timer 2 gives 0.3 + 0.7 * 0.96 = 0.972.
			camerraa.GetComponent<AudioSource>().pitch =0.3f + 0.7f*(1 - timer / 50);

			if (timer >= 4) 
			{
				timer = 0;	
			}

		}
		

	}
}
