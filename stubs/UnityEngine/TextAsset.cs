// Stand-in for the Unity engine's TextAsset: the text of a file from the Resources folder.

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}
}
