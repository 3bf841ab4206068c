using System;
using System.IO;
using Assets.SimpleAndroidNotifications;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

// the engine's state is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// drives a scene through the player, as a person types into it
static class Scene
{
	// a new device in the given language, with what it held before (device), and the scene loaded; returns what it printed
	public static string Launch(string scene = "main", bool japanese = false, Action device = null)
	{
		// LANG is set before loading, as the scene picks its language then.
		Environment.SetEnvironmentVariable("LANG", japanese ? "ja_JP.UTF-8" : "en_US.UTF-8");
		// prefs and the static notification and audio records are emptied so no test sees
		// another's.
		PlayerPrefs.DeleteAll();
		NotificationManager.scheduled.Clear();
		MasterAudio.busMuted.Clear();
		MasterAudio.playing.Clear();
		// runs on the emptied prefs before the load, as data left by an earlier install.
		if (device != null)
			device();
		return capture(() => Player.Load(scene));
	}

	public static string Run(params string[] lines)
	{
		return capture(() => Array.ForEach(lines, Player.Execute));
	}

	// each animation state sent as its event, then a frame
	public static string Events(params string[] states)
	{
		return capture(() => Array.ForEach(states, s => { Player.Execute("tap teeth_Animate11 animEvent " + s); Player.Frame(1); }));
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.sceneObjects.Find(g => g.name == name).GetComponent<T>();
	}

	public static string Text(string name)
	{
		return Get<UILabel>(name).text;
	}

	public static float Alpha(string name)
	{
		return Get<UIWidget>(name).alpha;
	}

	public static Vector3 Position(string name)
	{
		return GameObject.sceneObjects.Find(g => g.name == name).transform.position;
	}

	static string capture(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			// restored in finally so a failing step does not keep later output captured.
			Console.SetOut(console);
		}
		// a printed exception fails the test even when the step carried on.
		Assert.DoesNotContain("Exception: ", output.ToString());
		return output.ToString();
	}
}
