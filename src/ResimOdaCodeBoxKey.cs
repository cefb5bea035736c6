/*
 * Lets the player take a key from a box after ResimOdasiDigiCode opens its lid, and stores the
 * pickup in static fields that other scripts read. Update turns the solid collider into a trigger
 * once kapakAcildi is true. A touch that begins on openButton while the player is inside then sets
 * k1 and anahtarAl.
 */
using UnityEngine;

public class ResimOdaCodeBoxKey : MonoBehaviour {

	public GUITexture openButton;
	public static bool anahtarAl = false;

	public static int k1;
	public AudioClip itemAlma;

	// Use this for initialization
	void Start () {
		// k1 is static and keeps its value across instances, so Start rebuilds anahtarAl from it.
		if(k1==0)
		{
			anahtarAl=false;
		}
		if(k1==1)
		{
			anahtarAl=true;
		}
		//Anahtar Pozisyonu Box Kapagına Kapatılmısssa
		gameObject.GetComponent<Collider>().isTrigger=false;
	}
	
	// Update is called once per frame
	void Update () {
	if(ResimOdasiDigiCode.kapakAcildi==true)
	{
	  gameObject.GetComponent<Collider>().isTrigger=true;
	}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") {

		if (Input.touches.Length > 0) {
				for(int i=0; i<Input.touchCount; i++) {
				if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)) {
				if(Input.GetTouch(i).phase == TouchPhase.Began && ResimOdasiDigiCode.kapakAcildi==true) {
							k1=1;
							
							if(k1==1)
							{
                                anahtarAl = true;
                                AudioSource.PlayClipAtPoint(itemAlma, transform.position, 0.06f);
                            }

							transform.position=new Vector3(0,2000,0);
						
						}
					    }
					}
				}
			}
		}



}
