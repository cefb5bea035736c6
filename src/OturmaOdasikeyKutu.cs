/*
 * Opens this box once when a touch begins on openButton while the player is inside. It also sets
 * the static kutuacik, which OturmaOdasiKey waits for before its key can be taken.
 */
using UnityEngine;

public class OturmaOdasikeyKutu : MonoBehaviour {

	public AudioClip kutuses;
	public GUITexture openButton;
	public static bool kutuacik;
	public UILabel oturmaOdasiAnahtarAldin;
	public GameObject oturmaOdasiAnahtarAldinLabel;
	public bool labelcikmasin;
	
	// Use this for initialization
	void Start () {
		kutuacik= false;
		oturmaOdasiAnahtarAldinLabel.SetActive(false);
		labelcikmasin = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerStay(Collider other){
		
		if (other.gameObject.tag == "Player"){
			if(Input.touches.Length > 0){
				for(int i=0;i<Input.touchCount;i++){
						if(openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
						if(Input.GetTouch(i).phase == TouchPhase.Began && !kutuacik){
							kutuacik=true;
							GetComponent<Animation>().Play("open");
							AudioSource.PlayClipAtPoint(kutuses,transform.position);
						}
				}
			}
		}
		
		// Runs only while the player is inside. Once the key has been taken it shows the label a
		// single time, and labelcikmasin keeps it from returning after exit hides it.
		if (OturmaOdasiKey.anahtarAl && !labelcikmasin)
		{
			oturmaOdasiAnahtarAldinLabel.SetActive(true);
			labelcikmasin = true;
		}
	}
}
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			oturmaOdasiAnahtarAldinLabel.SetActive(false);
		}
	}
}
