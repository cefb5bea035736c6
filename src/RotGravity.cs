/*
 * Starts once objectDonmeCollider reports objeDusme with sayac at 5. It lifts sandalye toward
 * height 17.4 with gravity off for four seconds. Then it spins this object around the chair for
 * three seconds, turns on gravity for this object's Rigidbody and plays the fall sound. objedustu
 * stops the sequence after one run.
 */
using UnityEngine;

public class RotGravity : MonoBehaviour {



	public GameObject sandalye;
	public float timer;
	public float timer2;
	public bool objedustu;
	public AudioClip objedusmeses;
	public Vector3 sandalyeposition2;
	public bool sandalyehavada;
	// Use this for initialization
	void Start () {
		sandalyehavada=false;
		timer = 0;
		timer2 = 0;
		objedustu = false;
		// The target keeps the chair's starting x and z, so only its height changes.
		sandalyeposition2 = new Vector3(sandalye.transform.position.x,17.4f,sandalye.transform.position.z);
		sandalye.GetComponent<Collider>().isTrigger=false;
		sandalye.GetComponent<Rigidbody>().useGravity = true;

	}
	
	// Update is called once per frame
	void Update () {
		
		if(objectDonmeCollider.objeDusme && objectDonmeCollider.sayac == 5 && !objedustu)
		{
			timer2 += Time.deltaTime;
			if(sandalyehavada==false)
			{


				sandalye.GetComponent<Rigidbody>().useGravity =false;
				sandalye.GetComponent<Collider>().isTrigger=true;
				// Lerp with Time.deltaTime covers a fraction of the remaining distance each frame,
				// so the chair slows as it nears the target.
				sandalye.transform.position=Vector3.Lerp(sandalye.transform.position,sandalyeposition2,Time.deltaTime);

				if(timer2>=4)
				{
					sandalyehavada=true;
					timer2=0;
				}




			}
			if(sandalyehavada)
			{


				timer += Time.deltaTime;
				if(timer <= 3)
				{	
					transform.RotateAround(sandalye.transform.position, Vector3.left, 25);
				}
				
				if(timer>=3.001f)
				{
					gameObject.GetComponent<Rigidbody>().useGravity=true;
					sandalye.GetComponent<Collider>().isTrigger=false;
				}
				if(timer >= 3.23f)
				{
					AudioSource.PlayClipAtPoint(objedusmeses,sandalye.transform.position,0.7f);
					timer = 0;
					objedustu = true;
				}


			}
		}
	}
}
