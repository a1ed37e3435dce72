// Stand-in for the Unity engine's Resources: Load reads a text asset from the Resources folder
// shipped beside the build.
using System;
using System.IO;

namespace UnityEngine
{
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
}
