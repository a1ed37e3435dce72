/// <summary>
/// Menu state flags that the buttons set.
/// </summary>
public class jellybelly
{
	public static bool arrow_effect;
	public static bool is_mode_screen_active;
}
