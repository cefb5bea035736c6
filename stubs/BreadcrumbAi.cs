// Stand-in for the AI package: the agent's movement state, which the host sets; no path finding.
using UnityEngine;

namespace BreadcrumbAi
{
	public class Ai : MonoBehaviour
	{
		public enum MOVEMENT_STATE { Idle, IsPatrolling, IsFollowingPlayer }

		public MOVEMENT_STATE moveState;
	}
}
