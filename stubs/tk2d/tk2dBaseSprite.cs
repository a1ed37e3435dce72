// Stand-in for 2D Toolkit's tk2dBaseSprite, which cannot be had here: the sprite's id and its own
// list of sprite names, nothing drawn.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public int spriteId;
	public string[] spriteNames = new string[0];

	// The id of a name in this sprite's list, -1 when absent.
	public int GetSpriteIdByName(string name)
	{
		return System.Array.IndexOf(spriteNames, name);
	}
}
