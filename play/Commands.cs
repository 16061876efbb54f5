using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The typed commands: a UI click, waiting, one object running into another (the physics engine's
/// part), and looking at the scene. Each answer goes to standard output.
/// </summary>
public static class Commands
{
	/// <summary>The length of a frame, in seconds of game time before Time.timeScale.</summary>
	public const float Step = 0.02f;
	static int s_Loads;

	public static void Start(int level)
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Engine.LevelLoaded = l =>
		{
			s_Loads++;
			Console.WriteLine("scene " + l);
		};
		Engine.Load(level);
		Engine.Frame(Step);
	}

	/// <summary>Runs a frame; a scene it loads gets its first frame too, so it is there to be seen.</summary>
	static void Frame()
	{
		int loads = s_Loads;
		Engine.Frame(Step);
		if (loads != s_Loads)
			Engine.Frame(Step);
	}

	public static void Run(string line)
	{
		try
		{
			Execute(line);
		}
		catch (FormatException e)
		{
			Console.WriteLine(e.Message);
		}
	}

	static void Execute(string line)
	{
		string[] words = line.Trim().Split(new char[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		float seconds;
		switch (words[0])
		{
			case "click":
				Click(rest);
				Frame();
				break;
			case "enter":
				Enter(rest);
				Frame();
				break;
			case "wait":
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				{
					Console.WriteLine("wait takes a number of seconds");
					break;
				}
				for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
					Frame();
				break;
			case "show":
				Show();
				break;
			case "where":
				Where(rest);
				break;
			case "":
				break;
			default:
				Console.WriteLine("unknown command: " + words[0] + " (click OBJECT.METHOD [NUMBER], wait SECONDS, enter OBJECT TAG, show, where OBJECT, quit)");
				break;
		}
	}

	/// <summary>A UI button: calls the public method on the components of the active object of that name.</summary>
	static void Click(string rest)
	{
		string[] words = rest.Split(' ');
		int dot = words[0].LastIndexOf('.');
		string name = dot > 0 ? words[0].Substring(0, dot) : words[0];
		GameObject go = dot > 0 ? GameObject.Find(name) : null;
		if (go == null)
		{
			Console.WriteLine("no active object " + name);
			return;
		}
		string method = words[0].Substring(dot + 1);
		bool called = false;
		foreach (Component c in go.m_Components.ToArray())
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
			if (m == null || m.GetParameters().Length != words.Length - 1)
				continue;
			called = true;
			object[] args = words.Length > 1 ? new object[] { Convert.ChangeType(words[1], m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) } : new object[0];
			try
			{
				m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
		if (!called)
			Console.WriteLine("no button " + method + " on " + go.name);
	}

	/// <summary>
	/// The object runs into the first active object with the tag: a trigger sends OnTriggerEnter
	/// with its collider, a solid collider OnCollisionEnter, to the object and its children.
	/// </summary>
	static void Enter(string rest)
	{
		string[] words = rest.Split(new char[] { ' ' }, 2);
		GameObject go = GameObject.Find(words[0]) ?? GameObject.FindWithTag(words[0]);
		GameObject target = words.Length > 1 ? GameObject.FindWithTag(words[1]) : null;
		if (go == null || target == null)
		{
			Console.WriteLine(go == null ? "no active object " + words[0] : "no active object tagged " + (words.Length > 1 ? words[1] : ""));
			return;
		}
		Collider collider = target.GetComponent<Collider>();
		if (collider == null)
			Console.WriteLine(target.name + " has no collider");
		else if (collider.isTrigger)
			Engine.Broadcast(go, "OnTriggerEnter", collider);
		else
			Engine.Broadcast(go, "OnCollisionEnter", new Collision());
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy)
				continue;
			Text text = go.GetComponent<Text>();
			Image image = go.GetComponent<Image>();
			AudioSource audio = go.GetComponent<AudioSource>();
			if (text != null)
				Console.WriteLine(go.name + ": " + text.text.Replace("\n", " "));
			if (image != null)
				Console.WriteLine(go.name + ": image " + (image.sprite ? image.sprite.name : "-") + " fill " + image.fillAmount.ToString("0.00"));
			if (audio != null && audio.isPlaying && AudioListener.volume > 0)
				Console.WriteLine(go.name + ": playing " + audio.m_Playing.name);
		}
	}

	static void Where(string name)
	{
		GameObject go = GameObject.Find(name) ?? GameObject.FindWithTag(name);
		if (go == null)
		{
			Console.WriteLine("no active object " + name);
			return;
		}
		Transform parent = go.transform.parent;
		Console.WriteLine(go.name + " at " + go.transform.position + " rotation " + go.transform.eulerAngles + " parent " + (parent != null ? parent.name : "none"));
	}
}
