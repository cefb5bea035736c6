using UnityEngine;

/// <summary>
/// Loads the GameOver scene once 2.3 seconds have passed since Start.
/// </summary>
public class PederKiz : MonoBehaviour {

	public float timer;
	// Use this for initialization
	void Start () {
		timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if(timer >= 2.3f)
		{
			Application.LoadLevel("GameOver");
		}
	}
}
