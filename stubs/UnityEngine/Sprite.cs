// Stand-in for the Unity engine's Sprite: a named placeholder, no art.

namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
