using UnityEngine;

/// <summary>
/// Debug logging that is compiled only into files defining DEBUG_LEVEL_LOG.
/// </summary>
public class D
{
	[System.Diagnostics.Conditional("DEBUG_LEVEL_LOG")]
	public static void log(string format, params object[] args)
	{
		Debug.Log(string.Format(format, args));
	}
}
