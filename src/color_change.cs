/// <summary>
/// While colorchange is set, a shot in flight changes colour each frame.
/// </summary>
public class color_change
{
	public static bool colorchange;
}
