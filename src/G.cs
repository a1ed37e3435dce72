/// <summary>
/// Sizes shared by both bubble managers. A row is sqrt(3) * radius (about 54 units) below the one
/// above it, the figure the lose checks use. bubbleSpeed, in units a frame, stays below the touch
/// distance 2 * radius * collisionEpsilon, so a shot cannot step over a bubble.
/// </summary>
public class G
{
	public const int rows = 10;
	public const int cols = 12;
	public const float radius = 31f;
	public const float bubbleSpeed = 20f;
	public const float shootingMinAngle = 8f;
}
