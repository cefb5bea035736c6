/*
 * Controls a door that needs OturmaOdasiKey.anahtarAl. While the player is inside, a touch that
 * begins on openButton opens the door with animation and sound if the key is held; without the key
 * it shows the locked label and plays the lock sound.
 */
using UnityEngine;

public class OturmaOdasiHolKapi : MonoBehaviour {
	public UILabel oturmaOdasiKapiLabel; 
	public GameObject oturmaOdasiKapiLabelSetActive;
	public GUITexture openButton;
	public bool kapiacikmi;
	public AudioClip kapiacma;
	public AudioClip kapikapatma;
	public AudioClip kapikilit;
	
	// Use this for initialization
	void Start () {
		kapiacikmi= false;
		oturmaOdasiKapiLabelSetActive.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerStay(Collider other){
		
		if (other.gameObject.tag == "Player"){
			if(Input.touches.Length > 0){
				for(int i=0;i<Input.touchCount;i++){
					if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
						if(Input.GetTouch(i).phase == TouchPhase.Began && OturmaOdasiKey.anahtarAl && !kapiacikmi){
							GetComponent<Animation>().CrossFade("ouverture");
							AudioSource.PlayClipAtPoint(kapiacma,transform.position,0.5f);
							kapiacikmi=true;
						}
						if(Input.GetTouch(i).phase == TouchPhase.Began  && !OturmaOdasiKey.anahtarAl){
							oturmaOdasiKapiLabelSetActive.SetActive(true);
							AudioSource.PlayClipAtPoint(kapikilit,transform.position,0.5f);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Leaving the trigger closes an open door and clears kapiacikmi so it can be opened on the
	/// next visit; the locked label is hidden either way.
	/// </summary>
	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "Player") {
			
			if (kapiacikmi)
			{
				AudioSource.PlayClipAtPoint(kapikapatma,transform.position,0.5f);
				//kapi kapatma sesi oynasin
				GetComponent<Animation>().Play("fermeture");
				kapiacikmi = false;
			}
			oturmaOdasiKapiLabelSetActive.SetActive(false);
		}
	}
}
