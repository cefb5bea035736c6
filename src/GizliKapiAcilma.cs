/*
 * Hidden door that stays solid until GizlikapiTas reports, through its static taslaracildi, that
 * the stones have opened. Update then turns this collider into a trigger so that OnTriggerStay can
 * react. A tap on the open button inside the trigger plays the open animation and sound once.
 * After that, Update keeps moving the taslar object to a far-off height.
 */
using UnityEngine;

public class GizliKapiAcilma : MonoBehaviour 
{
    public GameObject taslar;
    public AudioClip kapises;
    public bool gizlikapiacildi;
    public GUITexture openButton;
    // Use this for initialization
    void Start()
    {
        // A non-trigger collider blocks the player and raises no trigger events.
        gameObject.GetComponent<Collider>().isTrigger = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (GizlikapiTas.taslaracildi == true && gizlikapiacildi==false)
        {
            // Once the collider is a trigger, nothing here turns it back to solid.
            gameObject.GetComponent<Collider>().isTrigger = true;
        }
        if (gizlikapiacildi == true)
        {
            // Runs every frame after the door opens, placing taslar at y = 2000, out of the play
            // area.
            taslar.gameObject.transform.position = new Vector3(0, 2000, 0);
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
                       if (Input.GetTouch(i).phase == TouchPhase.Began && GizlikapiTas.taslaracildi == true && gizlikapiacildi == false)
                       {
                           GetComponent<Animation>().Play("open");
                           AudioSource.PlayClipAtPoint(kapises, transform.position);
                            gizlikapiacildi = true;
                       }
                  
                    }


                }
            }

        }


    }
}
