/*
 * Pushes eleven book rigidbodies along their own forward axes the first time the player enters the
 * trigger. Each book gets a different force, from 7 to 18, so they tip over unevenly rather than
 * as one block.
 */
using UnityEngine;

public class KitapForce : MonoBehaviour 
{

    public GameObject kitap1;
    public GameObject kitap2;
    public GameObject kitap3;
    public GameObject kitap4;
    public GameObject kitap5;
    public GameObject kitap6;
    public GameObject kitap7;
    public GameObject kitap8;
    public GameObject kitap9;
    public GameObject kitap10;
    public GameObject kitap11;
    /// <summary>
    /// Public, so it appears in the inspector, but Start clears it, so any value set there is
    /// overwritten when play begins.
    /// </summary>
    public bool sallandi = false;

	// Use this for initialization
	void Start () 
    {
        sallandi = false;
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnTriggerEnter(Collider other)
    {

        // sallandi is set by the push, so the books are pushed on the player's first entry only.
        if (other.gameObject.tag == "Player" && sallandi == false)
        {
            sallandi = true;

            // AddForce in the default Force mode acts over a single physics step, so each push is
            // small and how far a book moves depends on its rigidbody's mass.
            kitap1.GetComponent<Rigidbody>().AddForce(kitap1.transform.forward * 7.0f);
            kitap2.GetComponent<Rigidbody>().AddForce(kitap2.transform.forward * 13.0f);
            kitap3.GetComponent<Rigidbody>().AddForce(kitap3.transform.forward * 14.0f);
            kitap4.GetComponent<Rigidbody>().AddForce(kitap4.transform.forward * 12.0f);
            kitap5.GetComponent<Rigidbody>().AddForce(kitap5.transform.forward * 16.0f);
            kitap6.GetComponent<Rigidbody>().AddForce(kitap6.transform.forward * 14.0f);
            kitap7.GetComponent<Rigidbody>().AddForce(kitap7.transform.forward * 17.0f);
            kitap8.GetComponent<Rigidbody>().AddForce(kitap8.transform.forward * 16.0f);
            kitap9.GetComponent<Rigidbody>().AddForce(kitap9.transform.forward * 18.0f);
            kitap10.GetComponent<Rigidbody>().AddForce(kitap10.transform.forward * 16.0f);
            kitap11.GetComponent<Rigidbody>().AddForce(kitap11.transform.forward * 18.0f);

        }
    }
}
