// Stand-in for the Unity engine's Input. The host sets the touches and the mouse for each frame
// through EngineHost; mousePosition follows the first touch while there is one, as on a phone.

namespace UnityEngine
{
	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		internal static Vector3 mouse_position;
		internal static bool mouse_button, mouse_button_before;

		public static bool multiTouchEnabled = true;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static Vector3 mousePosition
		{
			get { return touches.Length > 0 ? (Vector3)touches[0].position : mouse_position; }
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouse_button;
		}

		// True only in the frame the button went down.
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouse_button && !mouse_button_before;
		}
	}
}
