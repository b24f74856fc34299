// The start command: it plays Unity's part for the whale game. It builds the scenes (Scenes.cs), starts in
// the menu and runs them, 60 frames a second of game time, from commands typed one a line until the input
// ends: a button press (a public handler, Class.Method), "wait S", "key K" or "touch A B" (the object
// named B enters the trigger of A). After each it prints the scene, the objects turned on or off, the saved
// values that changed and what the stand-ins were asked (URLs, quit, ads).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	static readonly List<int> loads = new List<int>();

	public static void Main()
	{
		Scenes.Use();
		Engine.SceneLoaded = i =>
		{
			loads.Add(i);
			Scenes.Build(i);
		};
		Step(() =>
		{
			Engine.Load(1);
			Engine.Frame();
			return null;
		});
		Print("shows", Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.name));
		Print("saved before", PlayerPrefs.All.Select(p => p.Key + " " + p.Value));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Console.WriteLine("> " + string.Join(" ", words));
			Step(() => Do(words));
		}
	}

	/// <summary>Does one command; returns what is wrong with it, or null once it has run.</summary>
	static string Do(string[] w)
	{
		float seconds;
		if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0)
			Engine.Run(seconds);
		else if (w[0] == "key" && w.Length == 2)
		{
			Engine.Press(w[1]);
			Engine.Frame();
		}
		else if (w[0] == "touch" && w.Length == 3)
		{
			var trigger = GameObject.Find(w[1]);
			var other = GameObject.Find(w[2]);
			if (!trigger || !other || !other.GetComponent<Collider>())
				return "no active object named " + (trigger ? w[2] + " with a collider" : w[1]);
			Engine.Touch(trigger, other);
			Engine.Frame();
		}
		else if (w.Length == 1 && w[0].IndexOf('.') > 0)
		{
			int dot = w[0].IndexOf('.');
			var type = typeof(MainMenu).Assembly.GetType(w[0].Substring(0, dot));
			var m = type == null || !typeof(Component).IsAssignableFrom(type) ? null
				: type.GetMethod(w[0].Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
			if (m == null || m.IsGenericMethodDefinition || m.DeclaringType.Assembly != type.Assembly)
				return "no such handler: " + w[0];
			var target = typeof(UnityEngine.Object).GetMethod("FindObjectOfType").MakeGenericMethod(type).Invoke(null, null);
			if (target == null)
				return "no active object holds a " + type.Name;
			try
			{
				m.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("error in " + w[0] + ": " + e.InnerException.Message);
			}
			Engine.Frame();
		}
		else
			return "unknown command: " + string.Join(" ", w) + " (try Class.Method, wait S, key K or touch A B)";
		return null;
	}

	/// <summary>Runs a command and prints what it changed: scene, objects on and off, saved values, asks.</summary>
	static void Step(Func<string> command)
	{
		var shown = Engine.Objects.Where(o => o.activeSelf).ToList();
		var saved = PlayerPrefs.All.ToDictionary(p => p.Key, p => p.Value);
		int asked = Engine.Calls.Count;
		loads.Clear();
		string wrong = command();
		if (wrong != null)
		{
			Console.WriteLine(wrong);
			return;
		}
		foreach (int i in loads)
			Console.WriteLine("loaded " + Scene(i));
		if (loads.Count == 0)
		{
			Console.WriteLine(Scene(SceneManager.GetActiveScene().buildIndex));
			Print("on", Engine.Objects.Where(o => o.activeSelf && !shown.Contains(o)).Select(o => o.name));
			Print("off", shown.Where(o => !o.activeSelf || !Engine.Objects.Contains(o)).Select(o => o.name));
		}
		int old;
		Print("saved", PlayerPrefs.All.Where(p => !saved.TryGetValue(p.Key, out old) || old != p.Value)
			.Select(p => p.Key + " " + (saved.ContainsKey(p.Key) ? saved[p.Key].ToString() : "none") + " -> " + p.Value));
		Print("asked", Engine.Calls.Skip(asked));
	}

	static string Scene(int i)
	{
		bool built = i >= 1 && i < Scenes.BuildList.Length;
		return "scene " + i + " " + (i < Scenes.BuildList.Length ? Scenes.BuildList[i] : "?") + (built ? "" : ": an empty scene");
	}

	static void Print(string label, IEnumerable<string> items)
	{
		if (items.Any())
			Console.WriteLine("  " + label + ": " + string.Join(", ", items));
	}
}
