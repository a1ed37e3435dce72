using UnityEngine;

/// <summary>
/// The in-game store: the pause menu's Store shows the store over the game, More shows the coin
/// screen, the coin screen's back returns to the store, and the store's back returns to the game.
/// Each flag is cleared when handled.
/// </summary>
public class Camera_OnOff : MonoBehaviour
{
	public static bool is_store_more_clicked;
	public static bool is_coin_back_clicked;
	public static bool back_to_game;

	public GameObject store_screen;
	public GameObject coin_screen;

	void Update()
	{
		if (tk2dButton.pauseStore_button_clicked)
		{
			tk2dButton.pauseStore_button_clicked = false;
			store_screen.SetActive(true);
		}
		if (is_store_more_clicked)
		{
			is_store_more_clicked = false;
			store_screen.SetActive(false);
			coin_screen.SetActive(true);
		}
		if (is_coin_back_clicked)
		{
			is_coin_back_clicked = false;
			coin_screen.SetActive(false);
			store_screen.SetActive(true);
		}
		if (back_to_game)
		{
			back_to_game = false;
			store_screen.SetActive(false);
		}
	}
}
