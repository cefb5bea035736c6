/*
 * SkipIntro loads the scene named Scene1 directly.
 */
using UnityEngine;

public class IntroButtons : MonoBehaviour {

    public void SkipIntro()
    {
        Application.LoadLevel("Scene1");
    }
	void Start () {
	    
	}
	
	void Update () {
	
	}
}
