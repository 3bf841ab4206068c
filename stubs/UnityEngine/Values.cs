// Stand-in for the Unity engine's value types and services (Debug, PlayerPrefs, Application, Screen, Time, Mathf).
// Unity can't run here: the console is standard output, the saved preferences a typed store in memory,
// the device language comes from the LANG environment variable, and the player advances the clock.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> store = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return store.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static string GetString(string key)
		{
			object v;
			return store.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetInt(string key, int value)
		{
			store[key] = value;
		}

		public static void SetString(string key, string value)
		{
			store[key] = value;
		}

		// the stored value as it is, int or string (null when missing): for the player's "pref" command
		public static object GetRaw(string key)
		{
			object v;
			return store.TryGetValue(key, out v) ? v : null;
		}

		public static bool HasKey(string key)
		{
			return store.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			store.Clear();
		}

		// the store lives in memory for the player's run, so there is no disk to write
		public static void Save()
		{
		}
	}

	public enum SystemLanguage { English, Japanese }

	public static class Application
	{
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG");
				return lang != null && lang.StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English;
			}
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class Screen
	{
		public static bool fullScreen = true;
		public static int sleepTimeout;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}
}
