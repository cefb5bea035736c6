/*
 * Opens a toilet lid on a button tap while the player is inside the trigger and closes it on exit,
 * like the door scripts, but its open flag is static and shared by every instance. It also shows a
 * label once, the first time the player is inside while TornavidaAlma.anahtarAl is set.
 */
using UnityEngine;

public class Wc2KlozetKapak : MonoBehaviour
{
	public GUITexture openButton;
	public static bool klozetkapiacikmi;
	public AudioClip klozetkapiacma;
	public AudioClip klozetkapikapatma;
	public UILabel tornavidaAldin;
	public GameObject tornavidaAldinlabel;
	/// <summary>
	/// Set once the label has been shown and reset only in Start, so the label appears at most once
	/// after Start.
	/// </summary>
	public bool labelcikmasin;
	
	
	private void Start ()
	{
	klozetkapiacikmi =false;
		tornavidaAldinlabel.SetActive(false);
		labelcikmasin=false;
	}
	private void Update()
	{
		
	}
private void OnTriggerStay(Collider other) {
		if (other.gameObject.tag != "Player")
		{
			return;
		}
	
	
	if(Input.touches.Length>0)
	{
		for (int i = 0; i < Input.touchCount; ++i)
		{
			if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) )

		{
			if (Input.GetTouch(i).phase == TouchPhase.Began && klozetkapiacikmi == false) {
						AudioSource.PlayClipAtPoint(klozetkapiacma, transform.position);
						GetComponent<Animation>().CrossFade("clapetOpen");
						klozetkapiacikmi =true;
				}
		}
		}
	}

	if(TornavidaAlma.anahtarAl == true && labelcikmasin == false)
		{
			tornavidaAldinlabel.SetActive(true);
			labelcikmasin=true;
	
	}

		
		
		}
		
		private void OnTriggerExit(Collider other) {
			if (other.gameObject.tag == "Player" && klozetkapiacikmi == true){
					AudioSource.PlayClipAtPoint(klozetkapikapatma, transform.position);
					GetComponent<Animation>().Play("clapetClose");
					klozetkapiacikmi =false;
			}
			// The label hides on every exit, and stays off afterwards.
			if (other.gameObject.tag == "Player")
				tornavidaAldinlabel.SetActive(false);
		
		
		
		}

	}
