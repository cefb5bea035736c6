/*
 * Makes an item that can be picked up only after OdaKutu1.kutuacikmi is set. Until then its
 * collider is solid; after that it is a trigger. A touch that begins on openButton while the
 * player is inside marks the item taken, plays a quiet sound and moves the object away.
 */
using UnityEngine;

public class MutfakKapiKolu : MonoBehaviour {
	
	public static bool anahtarAl = false;
	public GUITexture openButton;
	public static int k1;
	public AudioClip itemAlma;
	// Use this for initialization
	void Start () {
		
		// k1 is static, so Start rebuilds anahtarAl from whatever value k1 held before this object
		// loaded.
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
	void Update (){	
		if (OdaKutu1.kutuacikmi){
			this.gameObject.GetComponent<Collider>().isTrigger = true;
		}
	}

void OnTriggerStay(Collider other){
		
		if (other.gameObject.tag == "Player"){
			if(Input.touches.Length > 0)
			{
			for(int i=0;i<Input.touchCount;i++){
				if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Began && OdaKutu1.kutuacikmi){
						k1 = 1;
						if (k1==1)
						{
							
							anahtarAl = true;
							AudioSource.PlayClipAtPoint(itemAlma,transform.position,0.06f);
						}
						// Moving the object to y 2000 puts it out of the player's reach without
						// destroying it.
						transform.position = new Vector3(0.0f,2000.0f,0.0f);
					}
				
				}
			}
			}
		}
	}
	
}
