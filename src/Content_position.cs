using UnityEngine;

/// <summary>
/// On the instructions content: the help button's is_start puts the content back where it stood at
/// Start and lets Auto_scroll run again from there.
/// </summary>
public class Content_position : MonoBehaviour
{
	public static bool is_start;

	Vector3 start_position;

	void Start()
	{
		start_position = transform.localPosition;
	}

	void Update()
	{
		if (is_start)
		{
			transform.localPosition = start_position;
			Auto_scroll.is_content_position = true;
			is_start = false;
		}
	}
}
