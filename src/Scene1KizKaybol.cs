/*
 * Once SeytanYurume.kizkaybolCik is set, this plays kizses one time. After that, every frame it
 * keeps this object 1.3 units below peder and plays poz1.
 */
using UnityEngine;

public class Scene1KizKaybol : MonoBehaviour {

	public AudioClip kizses;
	public bool kizsescikti;
	public GameObject peder;
	void Start () {
		kizsescikti=false;
	
	}
	
	void Update () {
		if (SeytanYurume.kizkaybolCik) {

			if(!kizsescikti)
			{
				kizsescikti=true;
				GetComponent<AudioSource>().clip=kizses;
				GetComponent<AudioSource>().PlayOneShot(kizses);

			}

			gameObject.transform.position=new Vector3(transform.position.x,peder.transform.position.y-1.3f,transform.position.z);
			GetComponent<Animation>().Play("poz1");
						 
		}
	
	}
}
