/*
 * Each frame the lamp value deger drops by eksilecek per second, and the two point lights fade at
 * their own fixed rates. At the floor the lights go dark and the flame particles switch off. The
 * UI slider eases toward the fraction of fuel left.
 */
using UnityEngine;

/// <summary>
/// Oil lamp that dims over time and is held full, its point lights as bright as at Start, while
/// GazScript.gazaldi is true.
/// </summary>
public class GazLambasi : MonoBehaviour 
{
    public  float deger;
    public  float maxdeger= 1.1f;
    public  float eksilecek = 0.01f;
    public UISlider gaz;
    public Light gazlambasi;
    public Light elpoint;
    public Light gazpoint;
    private float elpointazalt = 0.0118f;
    private float gazpointazalt = 0.0463f;
    private float elpointilk;
    private float gazpointilk;
    public GameObject particlelamba;
	void Start () 
    {
        deger = maxdeger;
        elpointilk = elpoint.intensity;
        gazpointilk = gazpoint.intensity;
        particlelamba.SetActive(true);
	}
	
	void Update () 
    {
        if (deger >= 0.001f && GazScript.gazaldi == false )
        {
            // With the defaults, losing 0.01 per second from 1.1 reaches the 0.001 floor after
            // about 110 seconds. Over that time elpoint loses about 1.3 of intensity and gazpoint
            // about 5.1.
            deger -= eksilecek * Time.deltaTime;
            gazlambasi.intensity = deger;
            elpoint.intensity -= elpointazalt * Time.deltaTime;
            gazpoint.intensity -= gazpointazalt * Time.deltaTime;
            
        }
        // Pins deger at the floor so the branch above stops running, and forces both point lights
        // to zero.
        if (deger <= 0.001f && GazScript.gazaldi == false)
        {
           
            deger = 0.001f;
            elpoint.intensity = 0f;
            gazpoint.intensity = 0f;
            particlelamba.SetActive(false);
        }
        if (GazScript.gazaldi == true)
        {
            deger = maxdeger;
            elpointazalt = 0.0118f;
            gazpointazalt = 0.0463f;
            elpoint.intensity = elpointilk;
            gazpoint.intensity = gazpointilk;
            particlelamba.SetActive(true);
           
            
        }
        // Using Time.deltaTime as the lerp factor closes only a small part of the gap each frame,
        // about 1.7% at 60 fps, so the slider trails deger smoothly.
        gaz.value = Mathf.Lerp(gaz.value, deger / maxdeger, Time.deltaTime);
	}
}
