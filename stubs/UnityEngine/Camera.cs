// Stand-in for the Unity engine's orthographic Camera, written from the callers in src/. The screen
// (EngineHost.screenWidth x screenHeight pixels) spans 2 * orthographicSize world units in height,
// centred on the camera; rays run along +z from the camera's depth.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		// The active, enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (Camera c in EngineHost.Components<Camera>())
					if (c.isActiveAndEnabled && c.tag == "MainCamera")
						return c;
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float units = 2f * orthographicSize / EngineHost.screenHeight;
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - EngineHost.screenWidth / 2f) * units,
				eye.y + (position.y - EngineHost.screenHeight / 2f) * units,
				eye.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 point = ScreenToWorldPoint(new Vector3(position.x, position.y, 0));
			return new Ray(point, Vector3.forward);
		}
	}
}
