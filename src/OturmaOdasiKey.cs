/*
 * Makes a key pickup that waits for OturmaOdasikeyKutu.kutuacik. The collider stays solid until
 * that box opens and then becomes a trigger. A touch that begins on openButton while the player is
 * inside sets the static anahtarAl and k1, plays a quiet sound and moves the key far away.
 */
using UnityEngine;

public class OturmaOdasiKey : MonoBehaviour {

	public static bool anahtarAl= false;

	public GUITexture openButton;

	public static int k1;
	public AudioClip itemAlma;

	// Use this for initialization
	void Start () {
	// k1 is static, so Start restores anahtarAl from the value k1 already holds.
	if(k1==0)
		{
			anahtarAl = false;
		}
		if(k1==1)
		{
			anahtarAl = true;
		}
		this.gameObject.GetComponent<Collider>().isTrigger = false; 
	}
	
	// Update is called once per frame
	void Update () {
		if (OturmaOdasikeyKutu.kutuacik){
			this.gameObject.GetComponent<Collider>().isTrigger = true;
		}
	}


void OnTriggerStay(Collider other){
		
		if (other.gameObject.tag == "Player"){
			if(Input.touches.Length > 0)
			{
			for(int i=0;i<Input.touchCount;i++){
				if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Began && OturmaOdasikeyKutu.kutuacik){
						k1 = 1;
						if (k1==1)
						{
							
							anahtarAl = true;
							AudioSource.PlayClipAtPoint(itemAlma,transform.position,0.06f);
						}

						transform.position = new Vector3(0.0f,2000.0f,0.0f);
						

					}
				
				}
			}
			}
		}
	}
	
}
