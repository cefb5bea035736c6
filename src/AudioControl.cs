/*
 * Each frame turns this object's AudioListener on when the saved Audio preference is 1, otherwise
 * off.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour {
    void Start()
    {
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            gameObject.GetComponent<AudioListener>().enabled = true;
        }
        else
        {
            gameObject.GetComponent<AudioListener>().enabled = false;
        }
    }
}
