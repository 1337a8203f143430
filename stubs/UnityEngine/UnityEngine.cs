// A plain stand-in for the Unity engine, which is not rebuilt: only the members that the scripts in
// src/ call, and Engine, a frame loop that plays the engine's part for a host program (prefabs and
// levels registered by name, frames, taps and keys). No drawing, sound output or physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal Object Clone () => (Object)MemberwiseClone ();

		public static Object Instantiate (Object original) => ((GameObject)original).Copy ();

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = ((GameObject)original).Copy ();
			go.transform.position = position;
			return go;
		}

		public static void Destroy (Object obj, float t = 0)
		{
			// Only a GameObject can be passed here, since a component fails the cast, unlike
			// Unity, which also destroys components.
			GameObject go = (GameObject)obj;
			go.destroyAt = Math.Min (go.destroyAt, Engine.frame + (int)Math.Round (t / Time.deltaTime));
		}

		public static void DontDestroyOnLoad (Object obj) => ((GameObject)obj).kept = true;
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();
		internal bool started, kept;
		internal int destroyAt = int.MaxValue;

		public GameObject (string name)
		{
			this.name = name;
			Engine.live.Add (this);
		}

		internal GameObject Copy ()
		{
			GameObject go = (GameObject)Clone ();
			go.name = name + "(Clone)";
			go.transform = (Transform)transform.Clone ();
			go.components = components.ConvertAll (c => (Component)c.Clone ());
			go.components.ForEach (c => c.gameObject = go);
			Engine.live.Add (go);
			return go;
		}

		public static GameObject Find (string name) => Engine.live.Find (go => go.name == name);

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Object
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public void Translate (Vector3 v) => position = new Vector3 (position.x + v.x, position.y + v.y, position.z + v.z);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator * (Vector2 v, float f) => new Vector2 (v.x * f, v.y * f);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static Vector2 MoveTowards (Vector2 current, Vector2 target, float maxDistanceDelta) => Vector3.MoveTowards (current, target, maxDistanceDelta);
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 down = new Vector3 (0, -1, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 v, float f) => new Vector3 (v.x * f, v.y * f, v.z * f);

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = new Vector3 (target.x - current.x, target.y - current.y, target.z - current.z);
			float length = (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
			if (length <= maxDistanceDelta)
				return target;
			d = d * (maxDistanceDelta / length);
			return new Vector3 (current.x + d.x, current.y + d.y, current.z + d.z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 seconds in this stub, unlike Unity, where it is the measured length of the
		/// last frame.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) => down.Contains (key);
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Engine.live.RemoveAll (go => !go.kept);
			Engine.levels[name] ();
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A path with no registered prefab throws here, unlike Unity, which returns null.
		/// </summary>
		public static Object Load (string path) => Engine.prefabs[path];
	}

	public class Camera : Component
	{
		/// <summary>
		/// Takes the first live object with any Camera and throws if there is none, unlike Unity,
		/// which looks for an enabled camera tagged MainCamera and gives null.
		/// </summary>
		public static Camera main => Engine.live.Select (go => go.GetComponent<Camera> ()).First (c => c != null);
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) => bools[name] = value;

		public bool GetBool (string name) => bools.GetValueOrDefault (name);
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip[] played = { };

		/// <summary>
		/// Records the clip in played and makes no sound.
		/// </summary>
		public void PlayOneShot (AudioClip clip) => played = [.. played, clip];
	}

	public static class Engine
	{
		public static List<GameObject> live = new List<GameObject> ();
		public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		internal static int frame;

		public static void Run (int frames)
		{
			for (int i = 0; i < frames; i++) {
				frame++;
				Start ();
				Each ("FixedUpdate");
				GameObject[] all = live.ToArray ();
				// Sends OnTriggerEnter on every frame that two boxes overlap, not only on the
				// frame they first meet as in Unity, and needs no Rigidbody or trigger setting.
				foreach (GameObject a in all)
					foreach (GameObject b in all)
						if (a != b && Touch (a, b))
							Send (a, "OnTriggerEnter", b.GetComponent<BoxCollider> ());
				Each ("Update");
				Input.down.Clear ();
				live.RemoveAll (o => o.destroyAt <= frame);
			}
		}

		static void Start ()
		{
			GameObject go;
			while ((go = live.Find (o => !o.started)) != null) {
				go.started = true;
				Send (go, "Start");
			}
		}

		// A tap, as within a frame: objects not started yet get Start before it, and those it makes after it.
		public static void Click (string name)
		{
			Start ();
			GameObject go = GameObject.Find (name);
			if (go != null && On (go))
				Send (go, "OnMouseDown");
			Start ();
		}

		public static void Press (KeyCode key) => Input.down.Add (key);

		static bool On (GameObject go) => go.GetComponent<BoxCollider> ()?.enabled == true;

		static bool Touch (GameObject a, GameObject b)
		{
			Transform p = a.transform, q = b.transform;
			return On (a) && On (b) && Math.Abs (p.position.x - q.position.x) * 2 < p.localScale.x + q.localScale.x
				&& Math.Abs (p.position.y - q.position.y) * 2 < p.localScale.y + q.localScale.y;
		}

		static void Each (string message)
		{
			foreach (GameObject go in live.ToArray ())
				if (live.Contains (go))
					Send (go, message);
		}

		static void Send (GameObject go, string message, params object[] args)
		{
			foreach (Component c in go.components.ToArray ())
				c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, args);
		}
	}
}
