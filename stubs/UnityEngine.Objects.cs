// Stand-in for the engine's object model (UnityEngine): objects, components, behaviours and
// transforms, with only the members the game's scripts call. The player loop that drives them is
// in UnityEngine.Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// The engine's "is it still there" test: false for null and for destroyed objects.
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		// Gone at the end of the frame.
		public static void Destroy(Object obj) => Host.destroyQueue.Add(obj);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; internal set; }
		public GameObject gameObject => this;

		/// <summary>
		/// Scripts cannot create objects with new GameObject() here as they can in Unity. Objects
		/// come only from the host.
		/// </summary>
		internal GameObject() { }

		public bool activeSelf => active;
		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			if (!value) Host.StopRoutines();
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components) if (c is T t) return t;
			return null;
		}

		public T GetComponentInChildren<T>() where T : class
		{
			var own = GetComponent<T>();
			if (own != null) return own;
			foreach (var child in transform.children)
				if (child.gameObject.activeInHierarchy && child.gameObject.GetComponentInChildren<T>() is T t) return t;
			return null;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.ToArray())
				if (b is MonoBehaviour m) Host.Call(m, methodName, value);
		}

		/// <summary>
		/// A name containing '/' is matched whole here, whereas Unity walks the hierarchy as a
		/// path.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (var go in Host.objects)
				if (go.name == name && !go.destroyed && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);

		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingOn;
		internal int scheduledFrame, endOfFrame;
		internal double resumeAt;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class Transform : Component
	{
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		Vector3 ToParent(Vector3 p) => localPosition + localRotation * Vector3.Scale(localScale, p);
		Vector3 FromParent(Vector3 p) => Vector3.Scale(new Vector3(1 / localScale.x, 1 / localScale.y, 1 / localScale.z), Quaternion.Inverse(localRotation) * (p - localPosition));
		Vector3 ToWorld(Vector3 p) => parent == null ? ToParent(p) : parent.ToWorld(ToParent(p));
		Vector3 FromWorld(Vector3 p) => FromParent(parent == null ? p : parent.FromWorld(p));

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.ToWorld(localPosition);
			set => localPosition = parent == null ? value : parent.FromWorld(value);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 localEulerAngles
		{
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
