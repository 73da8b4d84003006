/*
 * Shared base for the scene tests. Each constructor resets saved prefs, the paid flag and the
 * joystick statics, captures console output and builds the scene afresh, and helpers wrap the
 * command host and common lookups.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test loads the scene as the example does (no version server on port 1) and drives it
// with the example's commands.
public abstract class SceneTest
{
	protected StringWriter log = new StringWriter ();

	protected SceneTest ()
	{
		PlayerPrefs.DeleteAll ();
		CmBillingAndroid.Instance.paid = false;
		// Output is redirected before the build so that start-up lines, such as the level load,
		// are counted.
		Console.SetOut (log);
		Host.Build (1);
		JoyEvent.m_joyevent.Reset ();
	}

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Host.Do (line);
	}

	protected static GameObject Find (string name)
	{
		return GameObject.Find (name);
	}

	protected static Vector3 Pos (string name)
	{
		return Find (name).transform.position;
	}

	protected static string Label (string name)
	{
		return Find (name).GetComponent<UILabel> ().text;
	}

	protected static bool Open (int panel)
	{
		return UIEvent.m_UIevent.UI_arr[panel].activeSelf;
	}

	protected static int Money { get { return Gameinfo.m_gameinfo.LoadMoney (); } }
	protected static GameState._currentState State { get { return GameState.m_currentState; } }

	protected int Logged (string text)
	{
		// Counts non-overlapping occurrences: a log of "ab ab" split on "ab" gives three pieces,
		// so 2.
		return log.ToString ().Split (text).Length - 1;
	}
}
