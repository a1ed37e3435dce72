// Stand-in for the Unity engine's Application, Resources, PlayerPrefs and Debug, and the attributes
// and enums that src/ uses. A level load takes effect at the end of the frame (EngineHost).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index)
		{
			EngineHost.pending_level = index;
		}
	}

	public static class Resources
	{
		// The Resources folder shipped beside the build: "levels" reads Resources/levels.txt.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file))
				return null;
			TextAsset asset = new TextAsset();
			asset.name = path;
			asset.text = File.ReadAllText(file);
			return asset;
		}

		// Nothing is held that could be freed.
		public static void UnloadUnusedAssets()
		{
		}
	}

	// Kept in memory, written to the file that EngineHost.Boot names on Save and when the host quits,
	// and read back at the next start, as on a desktop.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		internal static string path;

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
			if (path == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(path, lines);
		}

		internal static void Load(string file)
		{
			path = file;
			values.Clear();
			if (file == null || !File.Exists(file))
				return;
			foreach (string line in File.ReadAllLines(file))
			{
				int cut = line.LastIndexOf('=');
				if (cut > 0)
					values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
			}
		}
	}

	// Writes to standard error.
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}

	public enum Space
	{
		World,
		Self
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	// Adding the component adds the one it needs first, when the object lacks it.
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}
