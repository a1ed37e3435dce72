// Stand-in for the Unity engine's TextMesh: its text, nothing is drawn.

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
	}
}
