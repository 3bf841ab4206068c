// The start: does the engine's part for one scene and reads commands from standard input, one a line.
//   dotnet run --project player -- [main|datetime|sandbox]
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Holds one loaded scene as static state. Load must run first, because every command acts on the
/// objects it builds and on the clock it resets.
/// </summary>
public static class Player
{
	/// <summary>
	/// Name of the last scene loaded, kept so that "restart" can rebuild the same scene.
	/// </summary>
	public static string scene;

	public static void Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		try
		{
			// An ArgumentException thrown while loading prints its message and exits with code 2
			// before any command is read.
			Load(args.Length > 0 ? args[0] : "main");
		}
		catch (ArgumentException e)
		{
			Console.WriteLine(e.Message);
			Environment.Exit(2);
		}
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// When input is piped, each non-blank command is echoed, so a transcript shows each
			// command before its output.
			if (Console.IsInputRedirected && line.Trim() != "")
				Console.WriteLine("> " + line);
			Execute(line);
		}
	}

	// new objects, their inspector fields filled, then Awake on all, Start on all, and a first frame
	public static void Load(string name)
	{
		Scenes.Build(name);
		scene = name;
		// The clock is reset here, so a "restart" begins again at time 0 rather than continuing
		// the old count.
		Time.time = 0f;
		Time.deltaTime = 0f;
		Debug.Log("Scene " + name + " loaded.");
		deliver("Awake");
		deliver("Start");
		// The first frame at load already moves Time.time to 1/30 s.
		Frame(1);
	}

	public static void Frame(int count)
	{
		for (int i = 0; i < count; i++)
		{
			// Fixed step of 1/30 s, so "frame 9" advances Time.time by 0.3 s whatever the real
			// time taken.
			Time.deltaTime = 1f / 30f;
			Time.time += Time.deltaTime;
			deliver("Update");
		}
	}

	static void deliver(string message)
	{
		// A snapshot is taken so that objects created during a message are not visited in this
		// pass. Inactive objects are skipped, and DontRequireReceiver keeps objects without the
		// method silent.
		foreach (GameObject go in GameObject.sceneObjects.ToArray())
		{
			if (go.activeSelf)
				go.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
		}
	}

	public static void Execute(string line)
	{
		// Words are split on single spaces, so a doubled space yields an empty word, and an object
		// name containing a space cannot be addressed.
		string[] words = line.Trim().Split(' ');
		string command = words[0];
		if (command == "" || command.StartsWith("#"))
			return;
		// Searches all scene objects, inactive ones included, unlike GameObject.Find, which
		// matches only active objects.
		GameObject go = words.Length > 1 ? GameObject.sceneObjects.Find(g => g.name == words[1]) : null;
		if ((command == "tap" || command == "set" || command == "show") && go == null)
		{
			Console.WriteLine("no object " + (words.Length > 1 ? words[1] : "named"));
			return;
		}
		switch (command)
		{
			case "frame":
				int count = 1;
				// A bare "frame" keeps count at 1. A negative count parses but runs no frames.
				if (words.Length > 1 && !int.TryParse(words[1], out count))
					Console.WriteLine("frame [N]");
				else
					Frame(count);
				break;
			case "tap":
				if (words.Length < 3)
					Console.WriteLine("tap OBJECT METHOD [ARG]");
				else
					go.SendMessage(words[2], rest(line, 3));
				break;
			case "set":
				if (words.Length < 3)
					Console.WriteLine("set OBJECT MEMBER VALUE");
				else
					set(go, words[2], rest(line, 3) ?? "");
				break;
			case "gui":
				// A click lasts for exactly one OnGUI pass. With fewer than two coordinates, the
				// pass still runs but no button reports a click. Parsing uses the invariant
				// culture, so "1,200" reads as 1200.
				GUI.hasClick = words.Length > 2;
				if (GUI.hasClick && !(float.TryParse(words[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out GUI.clickX)
					&& float.TryParse(words[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out GUI.clickY)))
				{
					GUI.hasClick = false;
					Console.WriteLine("gui [X Y]");
					break;
				}
				deliver("OnGUI");
				// Cleared afterwards, so OnGUI calls outside this command never see a stale click.
				GUI.hasClick = false;
				break;
			case "show":
				show(go);
				break;
			case "pref":
				// The raw stored int or string is printed, so an int and its digits stored as a
				// string can be told apart (strings are quoted).
				object v = words.Length > 1 ? PlayerPrefs.GetRaw(words[1]) : null;
				Console.WriteLine(words.Length > 1 ? words[1] + " = " + (v == null ? "(not set)" : describe(v)) : "pref KEY");
				break;
			case "restart":
				Load(scene);
				break;
			default:
				Console.WriteLine("unknown command " + command + " (frame, tap, set, gui, show, pref, restart)");
				break;
		}
	}

	// the rest of the line after the first n words, as typed (null when there is none)
	static string rest(string line, int n)
	{
		// Skips one space per word, matching Split. For example, rest("tap A Show hello world", 3)
		// gives "hello world", while rest("tap A B", 3) gives null.
		string s = line.TrimStart();
		for (int i = 0; i < n; i++)
		{
			int space = s.IndexOf(' ');
			if (space < 0)
				return null;
			s = s.Substring(space + 1);
		}
		return s;
	}

	static void set(GameObject go, string member, string value)
	{
		// Only the first component with a public field or writable property of that name is tried.
		// A failed conversion is reported and later components are not tried. A field wins over a
		// property with the same name.
		foreach (Component c in go.components)
		{
			FieldInfo f = c.GetType().GetField(member);
			PropertyInfo p = c.GetType().GetProperty(member);
			// A read-only property counts as absent, so the search moves on to the next component.
			Type type = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
			if (type == null)
				continue;
			try
			{
				// Enum names must match exactly. Other values go through Convert.ChangeType with
				// the invariant culture, so "0.5" becomes a float and "false" becomes a bool.
				object v = type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
				if (f != null)
					f.SetValue(c, v);
				else
					p.SetValue(c, v);
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException)
			{
				Console.WriteLine("cannot set " + member + " to " + value + ": " + e.Message);
			}
			return;
		}
		Console.WriteLine(go.name + " has no member " + member);
	}

	static void show(GameObject go)
	{
		Transform t = go.transform;
		// Position and rotation appear in this header line, which is why the Transform component
		// is skipped below.
		Console.WriteLine(go.name + " (" + (go.activeSelf ? "active" : "inactive") + ") position " + t.position + " eulerAngles " + t.eulerAngles);
		foreach (Component c in go.components)
		{
			if (c is Transform)
				continue;
			Console.WriteLine("  " + c.GetType().Name);
			foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
			{
				object v;
				if (m is FieldInfo)
					v = ((FieldInfo)m).GetValue(c);
				else if (m is PropertyInfo && ((PropertyInfo)m).GetIndexParameters().Length == 0 && m.Name != "transform")
					v = ((PropertyInfo)m).GetValue(c);
				else
					continue;
				if (m.Name != "gameObject" && m.Name != "name")
					Console.WriteLine("    " + m.Name + " = " + describe(v));
			}
		}
	}

	/// <summary>
	/// The order of the checks matters. A string is enumerable and would otherwise print as
	/// characters, a Material is an engine object, and a dictionary is enumerable, so each is
	/// caught before the broader case.
	/// </summary>
	static string describe(object v)
	{
		if (v == null)
			return "null";
		if (v is string)
			return "\"" + v + "\"";
		if (v is Material)
		{
			Material m = (Material)v;
			return "texture " + describe(m.mainTexture) + ", color " + m.color;
		}
		if (v is UnityEngine.Object)
			return ((UnityEngine.Object)v).name;
		if (v is IDictionary)
		{
			StringBuilder sb = new StringBuilder();
			foreach (DictionaryEntry e in (IDictionary)v)
				sb.Append((sb.Length > 0 ? ", " : "") + e.Key + "=" + describe(e.Value));
			return "{" + sb + "}";
		}
		if (v is IEnumerable)
		{
			StringBuilder sb = new StringBuilder();
			foreach (object e in (IEnumerable)v)
				sb.Append((sb.Length > 0 ? ", " : "") + describe(e));
			return "[" + sb + "]";
		}
		// Numbers are formatted in the invariant culture, so output is the same on any machine
		// locale.
		if (v is IFormattable)
			return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
		return v.ToString();
	}
}
