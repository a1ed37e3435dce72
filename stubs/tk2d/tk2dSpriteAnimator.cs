// Stand-in for 2D Toolkit's tk2dSpriteAnimator, which cannot be had here: a behaviour that is
// enabled or not, nothing animated.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
}
