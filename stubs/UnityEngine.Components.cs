// Stand-in for the engine's built-in components (UnityEngine): colliders, bodies, audio,
// animation, lights, renderers, navigation and on-screen textures. They keep what the scripts set
// and record what they play, for the host to read; nothing is rendered, heard or simulated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	// The host sets isGrounded and velocity; there is no movement here.
	public class CharacterController : Collider
	{
		public bool isGrounded;
		public Vector3 velocity;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
		// Every force added so far, summed.
		public Vector3 force;
		public void AddForce(Vector3 f) => force = force + f;
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public float range = 10;
	}

	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination { get; set; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool mute { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.sounds.Add((clip, transform.position, volume));
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Host.sounds.Add((clip, transform.position, volume * volumeScale));

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) => Host.sounds.Add((clip, position, volume));
	}

	public enum QueueMode { CompleteOthers }

	public class AnimationState
	{
		public float speed = 1;
		public int layer;
		public float weight = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		// The clip playing now (null when stopped) and every clip asked for, in order.
		public string playing;
		public readonly List<string> played = new List<string>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out var state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool Play(string animation)
		{
			playing = animation;
			played.Add(animation);
			return true;
		}

		public void CrossFade(string animation) => Play(animation);

		public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers)
		{
			Play(animation);
			return this[animation];
		}

		public void Stop() => playing = null;

		public void Stop(string name)
		{
			if (playing == name) playing = null;
		}
	}

	public class Animator : Behaviour
	{
		// The state asked for last.
		public string state;
		public void Play(string stateName) => state = stateName;
	}

	// An on-screen texture; HitTest is true inside pixelInset, the screen rectangle the host sets.
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}
}
