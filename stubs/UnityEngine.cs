// Stand-in for the Unity engine, which is not rebuilt here: what the scripts call, and the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 right = new Vector3 (1, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return a + b * -1;
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public class SerializeField : Attribute
	{
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		internal void Call (string methodName, object value)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position;
		public Vector3 forward = new Vector3 (0, 0, 1);

		// No object that the scripts move has a parent.
		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public void LookAt (Transform target)
		{
			float distance = Vector3.Distance (target.position, position);
			if (distance > 0)
				forward = (target.position - position) * (1 / distance);
		}

		public Transform GetChild (int index)
		{
			return Engine.scene.FindAll (o => o.transform.parent == this) [index].transform;
		}
	}

	public class GameObject
	{
		public string name;
		public string tag;
		public Transform transform = new Transform ();
		public bool activeSelf = true;
		internal bool started;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.scene.Add (this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Only attaches the component; Unity also calls its Awake at once, and nothing here ever
		/// calls Awake.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>
		/// Calls the method on every component even when the object is inactive, and does nothing
		/// when none has it; Unity sends no messages to inactive objects and by default logs an
		/// error when nothing receives one.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToArray ())
				component.Call (methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.scene.Find (o => o.activeSelf && o.tag == tag);
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new KeyValuePair<float, Action> (Engine.time + time, () => Call (methodName, null)));
		}
	}

	public class Collider : Component
	{
	}

	public class AudioClip
	{
		public string name;
	}

	// Audio is a device: the stand-in writes which clip played.
	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Console.WriteLine ("audio: " + clip.name);
		}
	}

	public static class Animator
	{
		public static int StringToHash (string name)
		{
			return name.GetHashCode ();
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// Nothing is stored: "Removeads", a purchase flag, reads 0, unpaid.
	public static class PlayerPrefs
	{
		public static int GetInt (string key, int defaultValue)
		{
			return defaultValue;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static object levelAsked;

		// Closes the open scene and records which was asked for.
		public static void LoadLevel (object level)
		{
			levelAsked = level;
			Engine.scene.Clear ();
			Engine.invokes.Clear ();
		}
	}

	// The frame loop: plays the open scene in frames of 0.02 seconds.
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject> ();
		internal static List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>> ();
		internal static float time;
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();

		public static void Play (float seconds)
		{
			for (int frame = 0; frame < seconds * 50; frame++) {
				Time.deltaTime = 0.02f * Time.timeScale;
				foreach (GameObject o in scene.FindAll (o => o.activeSelf && !o.started)) {
					o.started = true;
					o.SendMessage ("Start");
				}
				if (Time.timeScale > 0)
					Active ().ForEach (o => o.SendMessage ("FixedUpdate"));
				Active ().ForEach (o => o.SendMessage ("Update"));
				time += Time.deltaTime;
				foreach (var due in invokes.FindAll (i => i.Key <= time)) {
					invokes.Remove (due);
					due.Value ();
				}
				var colliders = Active ().SelectMany (o => o.components.OfType<Collider> ()).ToList ();
				foreach (Collider a in colliders)
					foreach (Collider b in colliders) {
						var pair = Tuple.Create (a, b);
						// Touching here means centres at most 1 apart, with no collider shapes or
						// trigger flags as in Unity's physics; each object of a new touching pair
						// gets OnTriggerEnter once.
						if (a == b || Vector3.Distance (a.transform.position, b.transform.position) > 1)
							touching.Remove (pair);
						else if (touching.Add (pair))
							a.gameObject.SendMessage ("OnTriggerEnter", b);
					}
			}
		}

		public static List<GameObject> Active ()
		{
			return scene.FindAll (o => o.activeSelf);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
