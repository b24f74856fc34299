// Stand-in for Unity's application services (Application, Screen, Input, PlayerPrefs, scenes, Resources,
// Debug, Handheld), which are not rebuilt here: nothing is opened, quit or drawn; it is recorded instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get { return Engine.scene; } }

		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.sceneToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Ask("OpenURL " + url);
		}

		public static void Quit()
		{
			Ask("Quit");
		}

		internal static void Ask(string call)
		{
			Engine.Calls.Add(call);
		}

		/// <summary>Writes a blank PNG of the screen's size times superSize, since nothing is rendered.</summary>
		public static void CaptureScreenshot(string filename, int superSize = 0)
		{
			int scale = Math.Max(1, superSize), w = Screen.width * scale, h = Screen.height * scale;
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
			{
				var row = new byte[1 + w * 3];
				for (int i = 0; i < h; i++)
					z.Write(row, 0, row.Length);
			}
			var header = new byte[13];
			BigEndian(header, 0, w);
			BigEndian(header, 4, h);
			header[8] = 8;
			header[9] = 2;
			Directory.CreateDirectory(Engine.DataPath);
			using (var png = File.Create(Path.Combine(Engine.DataPath, filename)))
			{
				png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
				Chunk(png, "IHDR", header);
				Chunk(png, "IDAT", raw.ToArray());
				Chunk(png, "IEND", new byte[0]);
			}
			Ask("CaptureScreenshot " + filename);
		}

		static void BigEndian(byte[] b, int at, int value)
		{
			for (int i = 0; i < 4; i++)
				b[at + i] = (byte)(value >> (24 - 8 * i));
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			var b = new byte[12 + data.Length];
			BigEndian(b, 0, data.Length);
			for (int i = 0; i < 4; i++)
				b[4 + i] = (byte)type[i];
			data.CopyTo(b, 8);
			uint crc = 0xffffffff;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= b[i];
				for (int k = 0; k < 8; k++)
					crc = (crc >> 1) ^ (0xedb88320 & (uint)-(int)(crc & 1));
			}
			BigEndian(b, 8 + data.Length, (int)~crc);
			s.Write(b, 0, b.Length);
		}
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input
	{
		/// <summary>True in the frame in which the host pressed that key.</summary>
		public static bool GetKeyDown(string name)
		{
			return Engine.keys.Contains(name.ToLowerInvariant());
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return GetKeyDown(key.ToString());
		}
	}

	/// <summary>Saved integers, written by Save to a file under Engine.DataPath and read back at the next start.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = Read();

		/// <summary>Every saved key and value, for the host to show.</summary>
		public static IReadOnlyDictionary<string, int> All { get { return values; } }

		static string FilePath { get { return Path.Combine(Engine.DataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, int> Read()
		{
			var d = new Dictionary<string, int>();
			if (File.Exists(FilePath))
				foreach (var line in File.ReadAllLines(FilePath))
				{
					int tab = line.LastIndexOf('\t');
					d[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
				}
			return d;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Engine.DataPath);
			File.WriteAllLines(FilePath, values.Select(p => p.Key + "\t" + p.Value));
		}

		public static void DeleteAll()
		{
			values.Clear();
			if (File.Exists(FilePath))
				File.Delete(FilePath);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Logs.Add(Convert.ToString(message));
		}

		public static void LogError(object message)
		{
			Log("Error: " + message);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Application.Ask("Vibrate");
		}
	}

	/// <summary>Reads the game's Resources folder, copied beside the build: images as sprites or textures, .prefab files as prefabs.</summary>
	public static class Resources
	{
		static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path)
		{
			string dir = Path.GetDirectoryName(Path.Combine(Root, path));
			return !Directory.Exists(dir) ? null : Directory.GetFiles(dir)
				.Where(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path))
				.Select(f => Read(f, typeof(Object))).FirstOrDefault(o => o != null);
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			string dir = Path.Combine(Root, path);
			return !Directory.Exists(dir) ? new T[0] : Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal)
				.Select(f => Read(f, typeof(T))).OfType<T>().ToArray();
		}

		/// <summary>
		/// A prefab file holds one component a line: its type name, then field=TypeName pairs that
		/// point the field at that component of the same object.
		/// </summary>
		static Object Read(string file, Type type)
		{
			string name = Path.GetFileNameWithoutExtension(file);
			if (file.EndsWith(".prefab"))
			{
				var go = new GameObject(name, false);
				var lines = File.ReadAllLines(file).Select(l => l.Split(' ')).Where(w => w[0].Length > 0 && w[0][0] != '#').ToList();
				foreach (var words in lines)
					if (words[0] != "Transform")
						go.AddComponent(TypeNamed(words[0]));
				foreach (var words in lines)
					foreach (var pair in words.Skip(1).Select(w => w.Split('=')))
					{
						var c = go.components.First(x => x.GetType().Name == words[0]);
						c.GetType().GetField(pair[0]).SetValue(c, go.components.First(x => x.GetType().Name == pair[1]));
					}
				return go;
			}
			if (!file.EndsWith(".png"))
				return null;
			if (type == typeof(Sprite))
				return new Sprite { name = name };
			return new Texture { name = name };
		}

		static Type TypeNamed(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public class AsyncOperation { }

	public static class SceneManager
	{
		public static Scene GetActiveScene()
		{
			int i = Engine.scene;
			return new Scene { buildIndex = i, name = i < Engine.BuildList.Length ? Engine.BuildList[i] : null };
		}

		/// <summary>Loads the named scene of the build list at the end of the frame.</summary>
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			int i = Array.IndexOf(Engine.BuildList, sceneName);
			if (i < 0)
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
				return null;
			}
			Engine.sceneToLoad = i;
			return new AsyncOperation();
		}
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Only named by the scripts' using lines; the ad services stand in as AdsManager.</summary>
	public static class Advertisement { }
}
