// Stand-in for Unity's player loop, which is not rebuilt here: the host (the example or a test) builds a
// scene from GameObjects and calls Frame; Engine runs the scripts' messages, delayed calls, coroutines,
// delayed destroys and scene loads in Unity's order, and records what the stand-ins were asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			internal Object owner;
			internal MethodInfo method;
			internal float due;
			internal long order;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Pending> destroys = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static long order;
		internal static int scene;
		internal static int sceneToLoad = -1;
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static float clickX = -1, clickY = -1;

		/// <summary>Scene names by build index, set by the host.</summary>
		public static string[] BuildList = new string[0];
		/// <summary>Told the build index of each scene to build, after the old scene's objects are gone.</summary>
		public static Action<int> SceneLoaded;
		/// <summary>What the stand-ins were asked: URLs opened, quit, ads, vibration, screenshots.</summary>
		public static readonly List<string> Calls = new List<string>();
		/// <summary>Every Debug.Log and print, in order.</summary>
		public static readonly List<string> Logs = new List<string>();
		/// <summary>Every object of the loaded scene, for the host to look through.</summary>
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }
		/// <summary>Where PlayerPrefs and screenshots are saved, outside the checkout.</summary>
		public static string DataPath = Environment.GetEnvironmentVariable("UNITY_STANDIN_DATA") ?? Path.Combine(Path.GetTempPath(), "unity-standin");

		/// <summary>An empty world: no objects, no pending calls, time at 0 and scaled 1, scene 0.</summary>
		public static void Reset()
		{
			Clear();
			keys.Clear();
			Calls.Clear();
			Logs.Clear();
			clickX = clickY = -1;
			scene = 0;
			sceneToLoad = -1;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			GUI.skin = null;
			GUI.Drawn.Clear();
		}

		/// <summary>Loads a scene now: the old scene's objects go and SceneLoaded builds the new one.</summary>
		public static void Load(int index)
		{
			Clear();
			scene = index;
			if (SceneLoaded != null)
				SceneLoaded(index);
		}

		static void Clear()
		{
			foreach (var o in objects.ToList())
				DestroyNow(o);
			invokes.Clear();
			destroys.Clear();
			coroutines.Clear();
		}

		/// <summary>Presses a key (by Unity's name, such as "g" or "escape") for the next frame.</summary>
		public static void Press(string key)
		{
			keys.Add(key.ToLowerInvariant());
		}

		/// <summary>Clicks the screen at a GUI point (from the top left) in the next frame.</summary>
		public static void Click(float x, float y)
		{
			clickX = x;
			clickY = y;
		}

		/// <summary>The other object enters the trigger of this one, as Unity's physics would report.</summary>
		public static void Touch(GameObject trigger, GameObject other)
		{
			trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
		}

		/// <summary>Runs the given seconds of frames at 60 a second.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++)
				Frame();
		}

		/// <summary>One frame: Start, Update, FixedUpdate, OnGUI, then due delayed calls, coroutines, destroys and a scene load.</summary>
		public static void Frame(float step = 1f / 60f)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			GUI.Drawn.Clear();
			var scripts = Live<MonoBehaviour>().ToList();
			foreach (var s in scripts.Where(s => !s.started && s.isActiveAndEnabled))
			{
				s.started = true;
				Message(s, "Start");
			}
			foreach (var name in new[] { "Update", "FixedUpdate", "OnGUI" })
				foreach (var s in scripts.Where(s => s.started && s.isActiveAndEnabled))
					Message(s, name);
			foreach (var p in invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ThenBy(p => p.order).ToList())
			{
				if (invokes.Remove(p) && Alive(p.owner))
					Call(p.owner, p.method, null);
			}
			foreach (var c in coroutines.ToList())
				if (c.resume <= Time.time)
					Step(c);
			foreach (var p in destroys.Where(p => p.due <= Time.time).ToList())
			{
				destroys.Remove(p);
				DestroyNow(p.owner);
			}
			keys.Clear();
			clickX = clickY = -1;
			if (sceneToLoad >= 0)
			{
				int index = sceneToLoad;
				sceneToLoad = -1;
				Load(index);
			}
		}

		internal static void Add(GameObject go)
		{
			objects.Add(go);
			go.inScene = true;
		}

		internal static IEnumerable<T> Live<T>()
		{
			return objects.ToList().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>().ToList());
		}

		static bool Alive(Object o)
		{
			var c = o as Component;
			return o && (c == null || c.gameObject);
		}

		internal static void Step(Coroutine c)
		{
			if (!c.owner.isActiveAndEnabled || !c.routine.MoveNext())
			{
				coroutines.Remove(c);
				return;
			}
			var wait = c.routine.Current as WaitForSeconds;
			c.resume = Time.time + (wait == null ? 0 : wait.seconds);
		}

		internal static void AwakeAll(GameObject go)
		{
			foreach (var c in go.components.Where(c => !c.awoken).ToList())
			{
				c.awoken = true;
				Message(c, "Awake");
			}
			foreach (var child in go.transform.children.ToList())
				if (child.gameObject.active)
					AwakeAll(child.gameObject);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>A method of the type or its bases, public or not, by name and number of parameters.</summary>
		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			string key = type.FullName + "." + name + "/" + parameters;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (var t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
				methods[key] = m;
			}
			return m;
		}

		static void Message(Component c, string name)
		{
			var m = FindMethod(c.GetType(), name, 0);
			if (m != null)
				Call(c, m, null);
		}

		/// <summary>Calls a script's method; an exception is logged and the frame goes on, as in Unity.</summary>
		internal static void Call(object target, MethodInfo m, object[] args)
		{
			try
			{
				var result = m.Invoke(target, args);
				if (result is IEnumerator && target is MonoBehaviour)
					((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj)
				destroys.Add(new Pending { owner = obj, due = Time.time + t });
		}

		internal static void DestroyNow(Object obj)
		{
			var go = obj as GameObject;
			if (go != null)
			{
				foreach (var child in go.transform.children.ToList())
					DestroyNow(child.gameObject);
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
				objects.Remove(go);
				go.inScene = false;
				foreach (var c in go.components)
					c.destroyed = true;
			}
			else if (obj is Component)
				((Component)obj).gameObject.components.Remove((Component)obj);
			obj.destroyed = true;
		}

		/// <summary>Instantiate: copies the object with its children and components, as Unity copies a prefab.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = CloneTree(source, map);
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				for (var t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField)) || t.Assembly == typeof(Engine).Assembly))
							f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			foreach (var g in map.Values.OfType<GameObject>())
				Add(g);
			if (copy.activeInHierarchy)
				AwakeAll(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name + "(Clone)", false) { tag = source.tag, active = source.active };
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var cc = (Component)Activator.CreateInstance(c.GetType());
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (var child in source.transform.children)
			{
				var cc = CloneTree(child.gameObject, map);
				cc.name = child.name;
				copy.transform.children.Add(cc.transform);
				cc.transform.parentTransform = copy.transform;
			}
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			var o = value as Object;
			if (o != null)
				return map.ContainsKey(o) ? map[o] : o;
			var array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				var a = (Array)array.Clone();
				for (int i = 0; i < a.Length; i++)
					a.SetValue(Remap(a.GetValue(i), map), i);
				return a;
			}
			var list = value as IList;
			if (list != null && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
			{
				var l = (IList)Activator.CreateInstance(value.GetType());
				foreach (var item in list)
					l.Add(Remap(item, map));
				return l;
			}
			return value;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}
}
