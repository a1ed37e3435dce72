// Stand-in for 2D Toolkit's tk2dCamera, which cannot be had here: Instance is the one in the scene,
// else null.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
	public static tk2dCamera Instance
	{
		get { return (tk2dCamera)FindObjectOfType(typeof(tk2dCamera)); }
	}
}
