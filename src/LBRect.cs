/// <summary>
/// A rectangle given by its left-bottom corner and size. The bubble managers move top as the
/// ceiling descends; left, bottom and right stay.
/// </summary>
public class LBRect
{
	public float left;
	public float bottom;
	public float right;
	public float top;

	public LBRect(float left, float bottom, float width, float height)
	{
		this.left = left;
		this.bottom = bottom;
		right = left + width;
		top = bottom + height;
	}
}
