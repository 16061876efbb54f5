// Stand-in for the Unity engine (UnityEngine): the objects, components and lifecycle the game's
// scripts call, plus the few members play/ needs to do the engine's part (Engine: register a builder
// per scene index, load a scene, run frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Play")]
[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine
{
	public class Object
	{
		string m_Name;
		internal bool m_Destroyed;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.m_Destroyed;
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.s_Destroys.Add(new KeyValuePair<Object, double>(obj, Engine.s_Time + t));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			(go ?? ((Component)target).gameObject).m_Kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_Components = new List<Component>();
		internal bool m_Active = true;
		internal bool m_Kept;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.m_GameObject = this;
			m_Components.Add(transform);
			Engine.s_Objects.Add(this);
		}

		public bool activeSelf { get { return m_Active; } }

		internal bool activeInHierarchy
		{
			get { return m_Active && !m_Destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			m_Active = value;
			if (value)
				Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.m_GameObject = this;
			m_Components.Add(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found)
		{
			foreach (Component c in m_Components)
				if (c is T)
					found.Add((T)(object)c);
			foreach (Transform child in transform.m_Children)
				child.gameObject.Collect(found);
		}

		public static GameObject Find(string name)
		{
			return Engine.s_Objects.Find(go => go.activeInHierarchy && go.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.s_Objects.Find(go => go.activeInHierarchy && go.tag == tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.m_Active = m_Active;
			copy.transform.m_Parent = parent;
			if (parent != null)
				parent.m_Children.Add(copy.transform);
			copy.transform.m_LocalPosition = transform.m_LocalPosition;
			copy.transform.m_LocalRotation = transform.m_LocalRotation;
			foreach (Component c in m_Components)
			{
				if (c is Transform)
					continue;
				Component k = (Component)c.Clone();
				k.m_GameObject = copy;
				k.m_Awoken = k.m_Started = false;
				copy.m_Components.Add(k);
			}
			foreach (Transform child in transform.m_Children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject m_GameObject;
		internal bool m_Awoken, m_Started;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }
		public string tag { get { return m_GameObject.tag; } }
		public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		internal object Clone()
		{
			return MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }

	/// <summary>
	/// Runs the scenes: the builder registered for a scene index makes its objects, and each frame
	/// calls the scripts' lifecycle methods by name, as the engine does.
	/// </summary>
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resume;
			public int frame;
		}

		internal static List<GameObject> s_Objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, double>> s_Destroys = new List<KeyValuePair<Object, double>>();
		static List<Routine> s_Routines = new List<Routine>();
		static Dictionary<int, Action> s_Builders = new Dictionary<int, Action>();
		static Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
		static bool s_Building;
		internal static int s_PendingLevel = -1;
		internal static double s_Time;
		static int s_Frame;

		/// <summary>Called with the scene index whenever a scene has loaded.</summary>
		public static Action<int> LevelLoaded;

		public static GameObject[] Objects { get { return s_Objects.ToArray(); } }

		public static void Register(int level, Action build)
		{
			s_Builders[level] = build;
		}

		/// <summary>A fresh start: no objects, no saved prefs, the clock at zero.</summary>
		public static void Reset()
		{
			s_Objects.Clear();
			s_Destroys.Clear();
			s_Routines.Clear();
			s_PendingLevel = -1;
			s_Time = 0;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			PlayerPrefs.DeleteAll();
		}

		public static void Load(int level)
		{
			s_PendingLevel = -1;
			foreach (GameObject go in s_Objects.ToArray())
				if (go.transform.parent == null && !go.m_Kept)
					DestroyNow(go);
			Application.loadedLevel = level;
			s_Building = true;
			s_Builders[level]();
			s_Building = false;
			foreach (GameObject go in s_Objects.ToArray())
				if (go.transform.parent == null)
					Wake(go);
			if (LevelLoaded != null)
				LevelLoaded(level);
		}

		/// <summary>Keeps a built object out of the scene, as a prefab is kept.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (Transform t in go.GetComponentsInChildren<Transform>())
				s_Objects.Remove(t.gameObject);
			return go;
		}

		public static void Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			s_Time += Time.deltaTime;
			s_Frame++;
			foreach (Component c in Find<Component>())
				if (!c.m_Started && c.m_Awoken && Running(c))
				{
					c.m_Started = true;
					Call(c, "Start");
				}
			Phase("FixedUpdate");
			Phase("Update");
			foreach (Routine r in s_Routines.ToArray())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy)
					s_Routines.Remove(r);
				else if (r.frame < s_Frame && s_Time + 1e-6 >= r.resume && !Step(r))
					s_Routines.Remove(r);
			}
			Phase("LateUpdate");
			foreach (KeyValuePair<Object, double> d in s_Destroys.ToArray())
				if (d.Value <= s_Time + 1e-6)
				{
					s_Destroys.Remove(d);
					DestroyNow(d.Key);
				}
			if (s_PendingLevel >= 0)
				Load(s_PendingLevel);
		}

		/// <summary>Sends a message to every component of the object and of its children.</summary>
		public static void Broadcast(GameObject go, string method, object arg)
		{
			foreach (Component c in go.GetComponentsInChildren<Component>())
				Call(c, method, arg);
		}

		/// <summary>The components of that type on active objects.</summary>
		internal static List<T> Find<T>()
		{
			List<T> found = new List<T>();
			foreach (GameObject go in s_Objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.m_Components)
						if (c is T)
							found.Add((T)(object)c);
			return found;
		}

		/// <summary>Not destroyed, on an active object, and enabled; checked as each call comes, since scripts change it mid-frame.</summary>
		static bool Running(Component c)
		{
			return c && c.gameObject.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled);
		}

		static void Phase(string method)
		{
			foreach (Component c in Find<Component>())
				if (c.m_Started && Running(c))
					Call(c, method);
		}

		internal static void Wake(GameObject go)
		{
			if (s_Building || !go.activeInHierarchy)
				return;
			foreach (Component c in go.m_Components.ToArray())
				if (!c.m_Awoken)
				{
					c.m_Awoken = true;
					Call(c, "Awake");
				}
			foreach (Transform child in go.transform.m_Children.ToArray())
				Wake(child.gameObject);
		}

		static void Call(Component c, string method, params object[] args)
		{
			Type type = c.GetType();
			MethodInfo m;
			if (!s_Methods.TryGetValue(type.FullName + "." + method, out m))
			{
				m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				s_Methods[type.FullName + "." + method] = m;
			}
			if (m == null || m.GetParameters().Length != args.Length)
				return;
			try
			{
				m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Step(r))
				s_Routines.Add(r);
		}

		static bool Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return false;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resume = s_Time + (wait != null ? wait.m_Seconds : 0);
			r.frame = s_Frame;
			return true;
		}

		static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				c.m_Destroyed = true;
				c.gameObject.m_Components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
				DestroyNow(child.gameObject);
			foreach (Component c in go.m_Components)
				c.m_Destroyed = true;
			go.m_Destroyed = true;
			if (go.transform.parent != null)
				go.transform.parent.m_Children.Remove(go.transform);
			s_Objects.Remove(go);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.s_PendingLevel = index;
		}

		public static void LoadLevelAsync(int index)
		{
			Engine.s_PendingLevel = index;
		}

		/// <summary>No browser here: the address goes to standard output.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine(url);
		}
	}

	public static class Screen
	{
		public static int width, height;
		public static bool fullScreen;

		public static void SetResolution(int w, int h, bool full)
		{
			width = w;
			height = h;
			fullScreen = full;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static System.Random s_Random = new System.Random();

		public static float value { get { return (float)s_Random.NextDouble(); } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius) { }

		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_Prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return s_Prefs.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static float GetFloat(string key)
		{
			object v;
			return s_Prefs.TryGetValue(key, out v) && v is float ? (float)v : 0f;
		}

		public static void SetInt(string key, int value) { s_Prefs[key] = value; }

		public static void SetFloat(string key, float value) { s_Prefs[key] = value; }

		public static bool HasKey(string key) { return s_Prefs.ContainsKey(key); }

		public static void DeleteAll() { s_Prefs.Clear(); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
