// Stand-in for the Unity engine: the part of its API that the game's scripts call, with Unity's
// meaning, and Engine, the host side that the example and the tests drive. Nothing is drawn.
// Objects live in the active scene and have no parent: each is its own root. Awake, Start, Update
// and the trigger messages are found by reflection at any access. Rotations are kept as Euler
// angles in 0..360, and Rotate adds to them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// The host: scene builders by name, the held keys, and one call that runs one frame.
	/// </summary>
	public static class Engine
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static string scene = "", pending;
		internal static double now;
		public static readonly HashSet<string> heldKeys = new HashSet<string>();
		internal static HashSet<string> keysDown = new HashSet<string>(), keysBefore = new HashSet<string>();
		public static bool quit;

		public static void Register(string sceneName, Action build)
		{
			builders[sceneName] = build;
		}

		/// <summary>
		/// Start for behaviours not yet started, Update, the coroutines whose wait is over, then the
		/// scene load asked for last in the frame. A new scene is started at once, as in Unity no
		/// input reaches it before its Start.
		/// </summary>
		public static void Frame(float seconds)
		{
			keysDown = new HashSet<string>(heldKeys.Except(keysBefore));
			keysBefore = new HashSet<string>(heldKeys);
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour b in live)
				Begin(b);
			foreach (MonoBehaviour b in live)
				if (Begin(b))
					Send(b, "Update");
			foreach (Coroutine r in routines.ToList())
				if (routines.Contains(r) && now + 1e-6 >= r.resumeAt)
					r.Step();
			if (pending == null)
				return;
			Load();
			StartNew();
		}

		/// <summary>
		/// Starts the live behaviours that have not started yet.
		/// </summary>
		internal static void StartNew()
		{
			foreach (MonoBehaviour b in Live())
				Begin(b);
		}

		internal static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Begin(MonoBehaviour b)
		{
			if (!b.gameObject.activeSelf || !b.enabled)
				return false;
			if (!b.started)
			{
				b.started = true;
				Send(b, "Start");
			}
			return true;
		}

		static void Load()
		{
			scene = pending;
			pending = null;
			objects.Clear();
			routines.Clear();
			RenderSettings.skybox = null;
			builders[scene]();
			foreach (GameObject o in objects.ToList())
				if (o.activeSelf)
					Awake(o);
		}

		internal static void Awake(GameObject o)
		{
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
				if (!b.awoken)
				{
					b.awoken = true;
					Send(b, "Awake");
				}
		}

		internal static object Send(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			if (value)
				Engine.Awake(this);
			else
				Engine.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Send(b, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine r = new Coroutine { owner = this, body = routine };
			Engine.routines.Add(r);
			r.Step();
			return r;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Send(this, methodName));
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// A running coroutine: stepped when the scaled time reaches resumeAt.
	/// </summary>
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal double resumeAt;

		internal void Step()
		{
			if (body.MoveNext())
				resumeAt = Engine.now + (body.Current is WaitForSeconds w ? w.seconds : 0);
			else
				Engine.routines.Remove(this);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public Transform root { get { return this; } }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = rotation.eulerAngles;
			rotation = Quaternion.Euler(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles { get; private set; }

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };
		}

		static float Wrap(float angle)
		{
			return (angle % 360f + 360f) % 360f;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	public class Animation : Behaviour
	{
	}

	public class AudioClip
	{
	}

	/// <summary>
	/// Plays nothing: the stand-in has no sound.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class Material
	{
		public string name;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		public static bool GetKey(string name)
		{
			return Engine.heldKeys.Contains(name);
		}

		/// <summary>
		/// True in the frame the key goes down, not while it stays held.
		/// </summary>
		public static bool GetKeyDown(string name)
		{
			return Engine.keysDown.Contains(name);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL " + url);
		}

		public static void Quit()
		{
			Engine.quit = true;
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

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	/// <summary>
	/// A load takes effect after the frame; of several asked for in one frame the last wins.
	/// </summary>
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.pending = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.scene };
		}
	}
}
