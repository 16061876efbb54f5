using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine and fresh prefs, drives the game with the program's own
/// commands and scene builders, and fails if a script threw.
/// </summary>
public abstract class PlayTest : IDisposable
{
	readonly StringWriter m_Output = new StringWriter();

	protected PlayTest()
	{
		Engine.Reset();
		Console.SetOut(m_Output);
		Console.SetError(m_Output);
	}

	public void Dispose()
	{
		Assert.DoesNotContain("Exception", m_Output.ToString());
	}

	protected string Start(int scene)
	{
		return Capture(() => Commands.Start(scene));
	}

	protected string Run(params string[] lines)
	{
		return Capture(() => Array.ForEach(lines, Commands.Run));
	}

	string Capture(Action action)
	{
		int from = m_Output.GetStringBuilder().Length;
		action();
		return m_Output.ToString().Substring(from);
	}

	/// <summary>Starts the race scene as the level selection leaves it: that level, that car.</summary>
	protected void Race(int level, int car = 0)
	{
		PlayerPrefs.SetInt("currentLevel", level);
		PlayerPrefs.SetInt("currentCar", car);
		Start(4);
	}

	/// <summary>The start button, then the 3 s countdown.</summary>
	protected void Go()
	{
		Run("click GameManager.StartGame", "click UIManager.M_Start_Count_Time", "wait 3.1");
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static GameObject Player
	{
		get { return GameObject.FindWithTag("Player"); }
	}

	protected static string Text(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}
}
