/// <summary>
/// swap asks the game to swap the shooter and the next bubble; test holds back firing.
/// </summary>
public class pauseme
{
	public static bool swap;
	public static bool test;
}
