/*
 * Picks this BreadcrumbAi.Ai enemy's animation from its movement state and ends the game when it
 * comes within 2 units of Player. It then disables the AI, lifts itself to height 100 with gravity
 * off and raises the static kizkaybolCik flag. One second later it clears that flag and loads
 * GameOverg.
 */
using UnityEngine;

public class SeytanYurume : MonoBehaviour {
	private BreadcrumbAi.Ai ai;
	public GameObject Player;
	float timer;
	bool karikaybol;
	/// <summary>
	/// Public and static, so it can be read from other scripts; Start resets it.
	/// </summary>
	public static bool kizkaybolCik;


	// Use this for initialization
	void Start () {
		timer = 0f;
		ai = GetComponent<BreadcrumbAi.Ai>();
		gameObject.SetActive(true);
		karikaybol = false;
		kizkaybolCik = false;
	}
	
	// Update is called once per frame
	void Update () {
		// These checks run in order every frame; a creature that neither patrols nor follows looks
		// around.
		if (ai.moveState != BreadcrumbAi.Ai.MOVEMENT_STATE.Idle) {
			if(ai.moveState == BreadcrumbAi.Ai.MOVEMENT_STATE.IsPatrolling) {
				GetComponent<Animation>()["walk3"].speed = 2;
				GetComponent<Animation>().Play("walk3");
			}
		}
		if(ai.moveState == BreadcrumbAi.Ai.MOVEMENT_STATE.IsFollowingPlayer)
		{
			GetComponent<Animation>().CrossFade("kosma");
		}
		if(ai.moveState != BreadcrumbAi.Ai.MOVEMENT_STATE.IsFollowingPlayer && ai.moveState != BreadcrumbAi.Ai.MOVEMENT_STATE.IsPatrolling)
		{
			GetComponent<Animation>().CrossFade("etrafabakma");
		}
		// Moving the object away instead of deactivating it keeps this Update running, so the
		// one-second timer below can still fire.
		if(Vector3.Distance(transform.position, Player.transform.position) <= 2f)
		{
			GetComponent<Animation>().Stop("kosma");
			GetComponent<Animation>().Stop("walk3");
			ai.enabled = false;
			gameObject.GetComponent<Rigidbody>().useGravity = false;
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, 100f, gameObject.transform.position.z);
			karikaybol = true;
			kizkaybolCik = true;
		}
		if(karikaybol == true)
		{
		    timer += Time.deltaTime;
			if(timer >= 1f)
			{
				kizkaybolCik = false;
				Application.LoadLevel("GameOverg");
				
			}
		}
	}
}
