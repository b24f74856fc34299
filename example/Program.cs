// The start command: it plays Unity's part for the whale game, or with "dragon" for the dragon game. It
// builds the scenes (Scenes.cs, DragonScenes.cs), starts in the whale menu or the character selector and
// runs them, 60 frames a second of game time, from commands typed one a line until the input ends: a
// button press (a public handler, Class.Method, with its arguments), "wait S", "key K", "touch A B" (the
// object named B enters the trigger of A), "move NAME X Y Z" (stands in for the joystick) or "click X Y"
// (a GUI point from the top left). After each it prints the scene, the objects turned on or off, the
// labels, positions, fills, sprites, pushes and sounds that changed, the saved values that changed, what
// the stand-ins were asked (URLs, quit, ads), what was logged and what the GUI drew, when that changed.
// When the input ends it saves PlayerPrefs, as Unity does on quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	static readonly List<string> loads = new List<string>();

	public static void Main(string[] args)
	{
		bool dragon = args.Length > 0 && args[0] == "dragon";
		if (dragon)
			DragonScenes.Use();
		else
			Scenes.Use();
		var build = Engine.SceneLoaded;
		Engine.SceneLoaded = i =>
		{
			build(i);
			loads.Add(Scene() + (Engine.Objects.Count == 0 ? ": an empty scene" : ""));
		};
		Step(() =>
		{
			Engine.Load(dragon ? 0 : 1);
			return null;
		});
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
		PlayerPrefs.Save();
	}

	/// <summary>The words from index on as numbers, or null if one is not a number.</summary>
	static float[] Numbers(string[] words, int from)
	{
		var numbers = new float[words.Length - from];
		for (int i = 0; i < numbers.Length; i++)
			if (!float.TryParse(words[from + i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
				return null;
		return numbers;
	}

	/// <summary>A handler's argument: a number, or x,y,z for a Vector3.</summary>
	static object Argument(string word, Type type)
	{
		if (type != typeof(Vector3))
			return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
		var xyz = Numbers(word.Split(','), 0);
		if (xyz == null || xyz.Length != 3)
			throw new FormatException();
		return new Vector3(xyz[0], xyz[1], xyz[2]);
	}

	/// <summary>Does one command; returns what is wrong with it, or null once it has run.</summary>
	static string Do(string[] w)
	{
		var numbers = Numbers(w, 1);
		if (w[0] == "wait" && w.Length == 2 && numbers != null && numbers[0] >= 0)
			Engine.Run(numbers[0]);
		else if (w[0] == "key" && w.Length == 2)
		{
			Engine.Press(w[1]);
			Engine.Frame();
		}
		else if (w[0] == "click" && w.Length == 3 && numbers != null)
		{
			Engine.Click(numbers[0], numbers[1]);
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
		else if (w[0] == "move" && w.Length == 5)
		{
			var target = GameObject.Find(w[1]);
			var at = Numbers(w, 2);
			if (!target || at == null)
				return target ? "move takes three numbers: move NAME X Y Z" : "no active object named " + w[1];
			target.transform.position = new Vector3(at[0], at[1], at[2]);
			Engine.Frame();
		}
		else if (w[0].IndexOf('.') > 0)
		{
			int dot = w[0].IndexOf('.');
			var type = typeof(MainMenu).Assembly.GetType(w[0].Substring(0, dot));
			var m = type == null || !typeof(Component).IsAssignableFrom(type) ? null
				: type.GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(h => h.Name == w[0].Substring(dot + 1)
					&& h.GetParameters().Length == w.Length - 1 && !h.IsGenericMethodDefinition && h.DeclaringType.Assembly == type.Assembly);
			if (m == null)
				return "no such handler: " + w[0] + (w.Length > 1 ? " with " + (w.Length - 1) + " arguments" : "");
			object[] arguments;
			try
			{
				arguments = m.GetParameters().Select((p, i) => Argument(w[i + 1], p.ParameterType)).ToArray();
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				return "wrong argument for " + w[0] + ": it takes " + string.Join(", ", m.GetParameters().Select(p => p.ParameterType == typeof(Vector3) ? "x,y,z" : p.ParameterType.Name));
			}
			var target = typeof(UnityEngine.Object).GetMethod("FindObjectOfType").MakeGenericMethod(type).Invoke(null, null);
			if (target == null)
				return "no active object holds a " + type.Name;
			try
			{
				m.Invoke(target, arguments);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("error in " + w[0] + ": " + e.InnerException.Message);
			}
			Engine.Frame();
		}
		else
			return "unknown command: " + string.Join(" ", w) + " (try Class.Method, wait S, key K, touch A B, move NAME X Y Z or click X Y)";
		return null;
	}

	/// <summary>
	/// Runs a command and prints what it changed: scene, objects on and off, what is watched of each object,
	/// saved values, asks, logs and the GUI. A scene that it loads runs its first frame before this prints.
	/// </summary>
	static void Step(Func<string> command)
	{
		var shown = Engine.Objects.Where(o => o.activeSelf).ToList();
		var watched = Watch();
		var drawn = Drawn();
		var saved = PlayerPrefs.All.ToDictionary(p => p.Key, p => p.Value);
		int asked = Engine.Calls.Count, logged = Engine.Logs.Count;
		loads.Clear();
		string wrong = command();
		if (wrong != null)
		{
			Console.WriteLine(wrong);
			return;
		}
		if (loads.Count > 0)
			Engine.Frame();
		foreach (string scene in loads)
			Console.WriteLine("loaded " + scene);
		if (loads.Count == 0)
		{
			Console.WriteLine(Scene());
			Print("on", Engine.Objects.Where(o => o.activeSelf && !shown.Contains(o)).Select(o => o.name));
			Print("off", shown.Where(o => !o.activeSelf || !Engine.Objects.Contains(o)).Select(o => o.name));
			string old;
			foreach (var change in Watch().Where(p => watched.TryGetValue(p.Key, out old) && old != p.Value).GroupBy(p => p.Key.Item2))
				Print(change.Key, change.Select(p => p.Key.Item1.name + " " + watched[p.Key] + " -> " + p.Value));
		}
		else
			Print("shows", Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.name));
		int value;
		Print("saved", PlayerPrefs.All.Where(p => !saved.TryGetValue(p.Key, out value) || value != p.Value)
			.Select(p => p.Key + " " + (saved.ContainsKey(p.Key) ? saved[p.Key].ToString() : "none") + " -> " + p.Value));
		Print("asked", Engine.Calls.Skip(asked));
		Print("logged", Engine.Logs.Skip(logged));
		var now = Drawn();
		if (!now.SequenceEqual(drawn))
			Print("gui", now.DefaultIfEmpty("nothing"));
	}

	/// <summary>The active scene's build index and name.</summary>
	static string Scene()
	{
		var scene = SceneManager.GetActiveScene();
		return "scene " + scene.buildIndex + " " + scene.name;
	}

	/// <summary>What is watched of each object: its position, label, fill, sprite, push and sound.</summary>
	static Dictionary<(GameObject, string), string> Watch()
	{
		var watched = new Dictionary<(GameObject, string), string>();
		foreach (var o in Engine.Objects)
		{
			var p = o.transform.position;
			watched[(o, "moved")] = Round(p.x, p.y, p.z);
			var text = o.GetComponent<Text>();
			var mesh = o.GetComponent<TextMesh>();
			if (text != null || mesh != null)
				watched[(o, "labels")] = "\"" + (text != null ? text.text : mesh.text) + "\"";
			var image = o.GetComponent<Image>();
			if (image != null)
			{
				watched[(o, "filled")] = Round(image.fillAmount);
				watched[(o, "sprite")] = image.sprite != null ? image.sprite.name : "none";
			}
			var body = o.GetComponent<Rigidbody>();
			if (body != null)
				watched[(o, "pushed")] = Round(body.velocity.x, body.velocity.y, body.velocity.z);
			var sound = o.GetComponent<AudioSource>();
			if (sound != null)
				watched[(o, "played")] = sound.isPlaying ? "playing" : "silent";
		}
		return watched;
	}

	/// <summary>What the GUI drew in the last frame: each button, label or texture and its rect.</summary>
	static List<string> Drawn()
	{
		return GUI.Drawn.Select(d => (d.image != null ? "texture " + d.image.name : (d.button ? "button \"" : "label \"") + d.text + "\"")
			+ " " + Round(d.rect.x, d.rect.y, d.rect.width, d.rect.height)).ToList();
	}

	/// <summary>One number to two places, or several to one place in brackets.</summary>
	static string Round(params float[] numbers)
	{
		var rounded = numbers.Select(n => (Math.Round(n, numbers.Length == 1 ? 2 : 1) + 0.0).ToString(CultureInfo.InvariantCulture));
		return numbers.Length == 1 ? rounded.Single() : "(" + string.Join(", ", rounded) + ")";
	}

	/// <summary>Prints the items after their label, each once, with how many times it came when more than once.</summary>
	static void Print(string label, IEnumerable<string> items)
	{
		if (items.Any())
			Console.WriteLine("  " + label + ": " + string.Join(", ", items.GroupBy(i => i).Select(g => g.Key + (g.Count() > 1 ? " (" + g.Count() + " times)" : ""))));
	}
}
