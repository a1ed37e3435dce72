using UnityEngine;

/// <summary>
/// The achievement screen's share: is_snap_send posts the trophy in view (SnapToCenter3.counter 1
/// ring, 2 shoe, 3 brooch, 4 crown) through the share service, then is cleared.
/// </summary>
public class ConnectFacebook : MonoBehaviour
{
	public static bool is_snap_send;

	static readonly string[] trophies = { "ring", "shoe", "brooch", "crown" };

	void Update()
	{
		if (is_snap_send)
		{
			is_snap_send = false;
			if (SnapToCenter3.counter >= 1 && SnapToCenter3.counter <= trophies.Length)
			{
				ShareService.Post("I won the " + trophies[SnapToCenter3.counter - 1] + " trophy!");
			}
		}
	}
}
