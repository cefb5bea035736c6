/*
 * Plays footstep sounds while the character controller is grounded and moving.
 */
using UnityEngine;
using System.Collections;

public class YurumeSes : MonoBehaviour
{
	public AudioClip[] footSteps;
	public float nextFoot;
	

	/// <summary>
	/// An endless coroutine: each step plays a random clip, then waits nextFoot seconds; otherwise
	/// it stops the source and checks again next frame. footSteps needs at least one clip.
	/// </summary>
	IEnumerator Start()
	{
		var controller = GetComponent<CharacterController>();
		
		while (true)
		{
			if (controller.isGrounded && controller.velocity.magnitude > 0.1f)
			{
                GetComponent<AudioSource>().PlayOneShot(footSteps[Random.Range(0, footSteps.Length)],0.08f);
				yield return new WaitForSeconds(nextFoot);
			}
			else
			{
				GetComponent<AudioSource>().Stop();
				yield return null;
			}
		}
		
	}
	
	private void Update()
	{
		
	}
}
