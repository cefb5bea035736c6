/*
 * Plays sescarpma2 when an object tagged sehpa enters, then ignores hits while Update counts timer
 * down; the first cooldown is 1.56 seconds and later ones 1.5, because the reset value is 1.5.
 */
using UnityEngine;

public class ObjectSehpa : MonoBehaviour {
	public AudioClip sescarpma2;
	public bool cal;
	public float timer = 1.56f; 

	// Use this for initialization
	void Start () {
		cal = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (cal == true)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				timer = 1.5f;
				cal = false;
				print ("bAsssb");
			}
		}
		
	}
	
			void OnTriggerEnter(Collider other) {
		if (other.tag == "sehpa") {
			if (cal==false)
			{
				AudioSource.PlayClipAtPoint(sescarpma2,transform.position);
				cal= true;
				print ("bb");
			}
		
		}
		
	}
}
