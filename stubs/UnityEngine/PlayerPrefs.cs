// Stand-in for the Unity engine's PlayerPrefs: kept in memory, written to the file that
// EngineHost.Boot names on Save and when the host quits, and read back at the next start, as on a
// desktop.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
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
}
