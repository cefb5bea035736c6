/*
 * Runs a box that opens only after DuvarKey1.anahtarAl is set, and publishes its state in the
 * static kutuacikmi, which MutfakKapiKolu reads before its item can be taken. While the player is
 * inside, a touch on openButton either opens the box or shows a locked message and plays a sound.
 */
using UnityEngine;

public class OdaKutu1 : MonoBehaviour {
	public UILabel odaKutuLabel; 
	public GameObject odaKutuLabelSetActive; 
	public GUITexture openButton;
	public static bool kutuacikmi;
	public AudioClip kutuses;
	public AudioClip kutukilitses;
	
	public GameObject kapikolualdinLabel;
	public UILabel kapikoluLabel; 
	private bool labelcikmasin;
	

	void Start () {
		kutuacikmi = false;
		odaKutuLabelSetActive.SetActive(false);
		kapikolualdinLabel.SetActive(false);
		labelcikmasin = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player") {
			if(Input.touches.Length > 0)
			{
				for(int i=0;i<Input.touchCount;i++){
						if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
						// The box opens at most once because kutuacikmi stays true. This branch
						// and the one below need opposite key states, so one touch never fires
						// both.
						if( Input.GetTouch(i).phase == TouchPhase.Began && DuvarKey1.anahtarAl && !kutuacikmi){
							AudioSource.PlayClipAtPoint(kutuses,transform.position);
							GetComponent<Animation>().CrossFade("open");
							kutuacikmi=true;
							if (MutfakKapiKolu.anahtarAl)
							{
								kapikolualdinLabel.SetActive(true);
							}
						}
						if(Input.GetTouch(i).phase == TouchPhase.Began  && !DuvarKey1.anahtarAl){
							odaKutuLabelSetActive.SetActive(true);
							AudioSource.PlayClipAtPoint(kutukilitses,transform.position);
						}
				}
				}
			}
			
			//mutfak kapi koluna geri donme icin che bakalim
			if (MutfakKapiKolu.anahtarAl && !labelcikmasin)
			{
				kapikolualdinLabel.SetActive(true);
				labelcikmasin = true;
			}
		}
	}
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			odaKutuLabelSetActive.SetActive(false);
			kapikolualdinLabel.SetActive(false);
		}
	}
}
