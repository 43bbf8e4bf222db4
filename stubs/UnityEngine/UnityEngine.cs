// Plain stand-in for the Unity engine, which is not rebuilt: no physics and no rendering. It holds
// only the members that the scripts, the start program and the tests call, under the engine's names;
// Engine and Input.Press/Release are its own, for the host that runs frames and sends keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		UpArrow,
		RightArrow,
		LeftArrow
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

		public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1})");
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
	}

	public class GameObject
	{
		internal static readonly List<GameObject> all = new List<GameObject>();

		private readonly List<Component> components = new List<Component>();

		public string name;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Engine.behaviours.Add(behaviour);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls the method, private or not, on each MonoBehaviour of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
			{
				Engine.Call(behaviour, methodName, value);
			}
		}

		public static GameObject Find(string name) => all.Find(g => g.name == name && g.activeInHierarchy);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Rigidbody2D rigidbody2D => gameObject.GetComponent<Rigidbody2D>();

		public AudioSource audio => gameObject.GetComponent<AudioSource>();
	}

	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Vector3 eulerAngles;

		public Transform parent { get; private set; }

		/// <summary>The parent's position plus localPosition: no rotation, no scale.</summary>
		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		/// <summary>Keeps the world position, as the engine does by default.</summary>
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
			position = world;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Collider2D : Component
	{
	}

	public class SpriteRenderer : Component
	{
	}

	/// <summary>Keeps the velocity it is given; nothing moves it.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Animator : Component
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioSource : Component
	{
		public void Play() => Console.WriteLine(gameObject.name + ": sound plays");
	}

	/// <summary>Values by key in a UTF-8 text file in the working directory, a line each: key, tab, value.</summary>
	public static class PlayerPrefs
	{
		private const string path = "PlayerPrefs.txt";

		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(path) ? File.ReadLines(path).Select(line => line.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;

		public static string GetString(string key) => Values.TryGetValue(key, out string value) ? value : "";

		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		private static void Save() => File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
	}

	/// <summary>GetKeyDown and GetKeyUp are true for the one frame after Press and Release.</summary>
	public static class Input
	{
		private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		private static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);

		public static bool GetKeyUp(KeyCode key) => up.Contains(key);

		public static void Press(KeyCode key) => down.Add(key);

		public static void Release(KeyCode key) => up.Add(key);

		internal static void Clear()
		{
			down.Clear();
			up.Clear();
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit() => quitting?.Invoke();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	/// <summary>The host's side of the engine: a new scene, and one frame of the scripts.</summary>
	public static class Engine
	{
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		public static void NewScene()
		{
			GameObject.all.Clear();
			behaviours.Clear();
			Input.Clear();
		}

		/// <summary>For each active MonoBehaviour in the order made: Start the first time, FixedUpdate, Update.</summary>
		public static void Frame()
		{
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.gameObject.activeInHierarchy)
				{
					if (!behaviour.started)
					{
						behaviour.started = true;
						Call(behaviour, "Start", null);
					}
					Call(behaviour, "FixedUpdate", null);
					Call(behaviour, "Update", null);
				}
			}
			Input.Clear();
		}

		internal static void Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}
}
