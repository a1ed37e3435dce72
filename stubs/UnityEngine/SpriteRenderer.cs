// Stand-in for the Unity engine's SpriteRenderer: its sprite and colour, nothing is drawn.

namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}
}
