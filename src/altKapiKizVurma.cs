/*
 * Plays a knocking clip the first time the player enters this trigger; cal is static, so one play
 * blocks every instance.
 */
using UnityEngine;

[SerializeAll]
public class altKapiKizVurma : MonoBehaviour {
	public AudioClip kapivurma;
	 public static bool cal=false;


	void Start () {
	cal =false;
	
	}
	
	 void Update () {
	
	}
		private void OnTriggerEnter(Collider other) {
	
			if (other.tag == "Player" && cal ==false)
			{
					AudioSource.PlayClipAtPoint(kapivurma,transform.position);
					cal=true;
			}
		}
}
