/// <summary>
/// A touch's screen position, handed to the bubble managers' touch handlers.
/// </summary>
public class Finger
{
	public float x;
	public float y;
}
