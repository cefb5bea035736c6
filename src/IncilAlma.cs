using UnityEngine;

/// <summary>
/// Bible pickup. k1 is static and survives scene reloads, so the pickup state is restored from it
/// in Start; SonKoridorKapi and IncilAldinLabel read anahtarAl.
/// </summary>
public class IncilAlma : MonoBehaviour
{

    public static bool anahtarAl = false;

    public GUITexture openButton;
    public static int k1;

    public AudioClip itemAlma;

    void Start()
    {
        if (k1 == 0)
        {
            anahtarAl = false;
        }
        if (k1 == 1)
        {
            anahtarAl = true;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (Input.touches.Length > 0)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (openButton.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            k1 = 1;
                            anahtarAl = true;
                            AudioSource.PlayClipAtPoint(itemAlma, transform.position, .06f);
                            // Parks the Bible far above the scene after the pickup.
                            transform.position = new Vector3(0, 2000, 0);
                        }
                    }
                }
            }
        }
    }
}
