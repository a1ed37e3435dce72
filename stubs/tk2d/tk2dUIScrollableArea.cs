// Stand-in for 2D Toolkit's tk2dUIScrollableArea, which cannot be had here: only the swipe velocity
// that ModeManager reads, 0 while the area is still.
using UnityEngine;

public class tk2dUIScrollableArea : MonoBehaviour
{
	public static float swipeCurrVelocity;
}
