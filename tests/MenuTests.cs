/*
 * Builds each menu screen from bare GameObjects and buttons, wires them into the screen's manager
 * by field or by reflection, and then drives the screen with taps, presses and frames as a player
 * would. Results are read from sprite ids, active flags, positions, the static click and screen
 * flags shared by tk2dButton and the managers, and the values LockUnlockManager saves. GameTest's
 * reset runs before each test, so anything one test sets is gone in the next.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The menus and screens, each set up as its scene holds it, under the game scene's camera.
/// </summary>
public class MenuTests : GameTest
{
	/// <summary>
	/// C# runs GameTest's constructor first, so the camera is made in the freshly booted engine,
	/// after the static reset.
	/// </summary>
	public MenuTests()
	{
		GameScene.MainCamera();
	}

	static GameObject Button(string name, float x, float y, int spriteId = 0)
	{
		// Passes null as GameScene.Button's fourth argument; spriteId is the sprite the button
		// shows at first.
		return GameScene.Button(name, x, y, null, spriteId);
	}

	static ModeManager ModeScreen()
	{
		// Four mode buttons 200 apart on one line. A frame runs before returning, so the manager
		// has already set their looks and states when a test reads them.
		ModeManager modes = new GameObject("ModeManager").AddComponent<ModeManager>();
		modes.mode1_button = Button("mode1_button", -300, 0);
		modes.mode2_button = Button("mode2_button", -100, 0);
		modes.mode3_button = Button("mode3_button", 100, 0);
		modes.mode4_button = Button("mode4_button", 300, 0);
		Step();
		return modes;
	}

	[Fact]
	public void M1_unlocked_modes_start_their_band_and_locked_ones_stay_grey()
	{
		// Only mode 2 is unlocked. It shows sprite 1, locked modes 3 and 4 show their grey sprites
		// 4 and 8, and mode 3's button is disabled, so pressing it leaves mode3_button_clicked
		// false.
		LockUnlockManager.Set_mode_unlock2(1);
		ModeManager modes = ModeScreen();
		Assert.Equal(1, modes.mode2_button.GetComponent<tk2dSprite>().spriteId);
		Assert.Equal(4, modes.mode3_button.GetComponent<tk2dSprite>().spriteId);
		Assert.Equal(8, modes.mode4_button.GetComponent<tk2dSprite>().spriteId);
		Assert.False(modes.mode3_button.GetComponent<tk2dButton>().enabled);

		Press("mode3_button");
		Assert.False(tk2dButton.mode3_button_clicked);
		Tap(modes.mode2_button.transform.position);
		// The tapped mode button must grow past 1.15 times its size before the scene changes. The
		// loop stops when scene 0 is left or after 120 frames, whichever comes first.
		float widest = 0;
		for (int i = 0; i < 120 && Application.loadedLevel == 0; i++)
		{
			widest = Mathf.Max(widest, modes.mode2_button.transform.localScale.x);
			Step();
		}
		Assert.True(widest > 1.15f);
		// Mode 2 starts its band at level 9 in scene 2.
		Assert.Equal(9, BubbleManager.levelcount);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void M1_mode_buttons_ignore_taps_while_the_scroll_area_moves()
	{
		ModeScreen();
		// A nonzero swipe velocity means the scroll area is moving, so a press on mode 1 must load
		// nothing. Once the velocity is 0, the same press loads scene 1 at level 4.
		tk2dUIScrollableArea.swipeCurrVelocity = 3;
		Step();
		Press("mode1_button");
		Assert.Equal(0, Application.loadedLevel);

		tk2dUIScrollableArea.swipeCurrVelocity = 0;
		Step();
		Press("mode1_button");
		Step(60);
		Assert.Equal(4, BubbleManager.levelcount);
		Assert.Equal(1, Application.loadedLevel);
	}

	static int Counter(MonoBehaviour pager)
	{
		// The four pager classes share no type, so counter is read by name. FieldInfo.GetValue
		// ignores the object for a static field, so this also serves where counter is static, as
		// on SnapToCenter3.
		return (int)pager.GetType().GetField("counter").GetValue(pager);
	}

	/// <summary>
	/// Each row names a pager class, its page count, its static swipe and activation flags, where
	/// the panel sits before the swipe, and the page expected after it. Each swipe x lies nearest
	/// to pos[swipePage - 1]: -20 is 6 from -26 but 7 from -13, giving page 3, and -10 is 3 from
	/// -13, giving page 2.
	/// </summary>
	[Theory]
	[InlineData(typeof(SnapToCenter), 4, "isRight", "is_store_screen_activated", -20f, 3)]
	[InlineData(typeof(SnapToCenter1), 4, "isRight1", "is_mode_screen_activated", -25f, 3)]
	[InlineData(typeof(SnapToCenter2), 3, "isRight2", "is_coin_screen_activated", -10f, 2)]
	[InlineData(typeof(SnapToCenter3), 4, "isRight3", "is_achievement_screen_activated", -20f, 3)]
	public void M2_pagers_step_grey_their_arrows_at_the_ends_snap_on_a_swipe_and_reset(Type type, int pages, string swipe, string activation, float swipeX, int swipePage)
	{
		GameObject right = Button("Right arrow", 300, -470);
		GameObject left = Button("Left arrow", -300, -470);
		MonoBehaviour pager = (MonoBehaviour)new GameObject("panel").AddComponent(type);
		// The panel x of each page: page n sits at pos[n - 1], 13 apart.
		float[] pos = { 0, -13, -26, -39 };
		type.GetField("pos").SetValue(pager, pos);
		type.GetField("dampingValue").SetValue(pager, 60f);
		type.GetField("right_button").SetValue(pager, right);
		type.GetField("left_button").SetValue(pager, left);
		// Starts at -5, nearer page 1 at 0 than page 2, so the pager must count page 1, with the
		// left arrow grey (sprite 3) and disabled.
		pager.transform.localPosition = new Vector3(-5, 0, 0);
		Step();
		Assert.Equal(1, Counter(pager));
		Assert.Equal(3, left.GetComponent<tk2dSprite>().spriteId);
		Assert.False(left.GetComponent<tk2dButton>().enabled);

		// Each right press moves one page and places the panel at that page's pos, to 3 decimals.
		for (int page = 2; page <= pages; page++)
		{
			Press("Right arrow");
			Assert.Equal(page, Counter(pager));
			Assert.Equal(pos[page - 1], pager.transform.localPosition.x, 3);
		}
		// At the last page the right arrow is grey (11) and disabled and the left one is lit (2).
		// Another right press stays on the last page, and one left press brings the right arrow
		// back to sprite 10.
		Assert.Equal(11, right.GetComponent<tk2dSprite>().spriteId);
		Assert.False(right.GetComponent<tk2dButton>().enabled);
		Assert.Equal(2, left.GetComponent<tk2dSprite>().spriteId);
		Press("Right arrow");
		Assert.Equal(pages, Counter(pager));
		Press("Left arrow");
		Assert.Equal(pages - 1, Counter(pager));
		Assert.Equal(10, right.GetComponent<tk2dSprite>().spriteId);

		pager.transform.localPosition = new Vector3(swipeX, 0, 0);
		// Setting the class's static swipe flag makes the pager snap from the panel's current x.
		type.GetField(swipe).SetValue(null, true);
		Step();
		Assert.Equal(swipePage, Counter(pager));

		// The activation flag puts the pager back to page 1 at x 0.
		type.GetField(activation).SetValue(null, true);
		Step();
		Assert.Equal(1, Counter(pager));
		Assert.Equal(0, pager.transform.localPosition.x, 3);
	}

	static AchivementManager TrophyScreen()
	{
		// For each trophy, an art sprite, a hidden container and a text mesh are made and set into
		// the manager's fields named after the trophy with _achievement, _container and _text.
		AchivementManager screen = new GameObject("AchivementManager").AddComponent<AchivementManager>();
		string[] trophies = { "ring", "shoe", "brooch", "crown" };
		foreach (string trophy in trophies)
		{
			GameObject art = GameScene.Sprite(trophy + "_achievement", 0, 0);
			GameObject container = new GameObject(trophy + "_container");
			container.SetActive(false);
			GameObject text = new GameObject(trophy + "_text");
			text.AddComponent<TextMesh>();
			typeof(AchivementManager).GetField(trophy + "_achievement").SetValue(screen, art);
			typeof(AchivementManager).GetField(trophy + "_container").SetValue(screen, container);
			typeof(AchivementManager).GetField(trophy + "_text").SetValue(screen, text);
		}
		screen.share_button = Button("Achivement_share", 0, -470);
		return screen;
	}

	[Fact]
	public void M3_unlocked_trophies_show_their_art_and_count_and_only_they_can_be_shared()
	{
		// The ring is unlocked with 5 saved. With the trophy pager on page 1, the ring art shows
		// sprite 1, its container and count 5 appear, and the locked shoe's container stays
		// hidden.
		LockUnlockManager.Set_achivement_ring(1);
		LockUnlockManager.Set_save_ring(5);
		AchivementManager screen = TrophyScreen();
		SnapToCenter3.counter = 1;
		Step();

		Assert.Equal(1, screen.ring_achievement.GetComponent<tk2dSprite>().spriteId);
		Assert.True(screen.ring_container.activeSelf);
		Assert.Equal("5", screen.ring_text.GetComponent<TextMesh>().text);
		Assert.False(screen.shoe_container.activeSelf);
		Assert.True(screen.share_button.GetComponent<tk2dButton>().enabled);
		Assert.Equal(1f, screen.share_button.GetComponent<SpriteRenderer>().color.a);

		// Page 2 shows the locked shoe, so sharing is withdrawn: the button is disabled and faded
		// to alpha 100/255.
		SnapToCenter3.counter = 2;
		Step();
		Assert.False(screen.share_button.GetComponent<tk2dButton>().enabled);
		Assert.Equal(100f / 255f, screen.share_button.GetComponent<SpriteRenderer>().color.a, 3);
	}

	[Fact]
	public void M4_share_posts_the_trophy_in_view_once_a_trophy_was_granted()
	{
		// The brooch is unlocked and shown on page 3, but with no trophy granted in total the
		// share press posts nothing. Once total_achivement is 1, the press posts one line naming
		// the brooch and is_snap_send ends false.
		LockUnlockManager.Set_achivement_brooch(1);
		TrophyScreen();
		new GameObject("ConnectFacebook").AddComponent<ConnectFacebook>();
		SnapToCenter3.counter = 3;
		Step();

		Press("Achivement_share");
		Assert.Empty(ShareService.posts);

		LockUnlockManager.Set_total_achivement(1);
		Press("Achivement_share");
		Assert.Equal(new[] { "I won the brooch trophy!" }, ShareService.posts);
		Assert.False(ConnectFacebook.is_snap_send);
	}

	[Theory]
	[InlineData("Bomb_Buy", 500)]
	[InlineData("Zapper_Buy", 700)]
	[InlineData("Horizontal_Buy", 700)]
	[InlineData("Vertical_Buy", 900)]
	[InlineData("Timer_Buy", 1100)]
	[InlineData("Reverse_Buy", 1300)]
	public void M5_a_purchase_takes_its_price_and_adds_one_only_when_the_coins_cover_it(string button, int price)
	{
		// The counts and buttons arrays are in the same order, so counts[i] is the count that
		// buttons[i] buys. No level has run, so every count starts at 0.
		Func<int>[] counts = { LockUnlockManager.Get_Bomb_value, LockUnlockManager.Get_Zapper_value, LockUnlockManager.Get_Horizon_value, LockUnlockManager.Get_Vertical_value, LockUnlockManager.Get_Stopper_value, LockUnlockManager.Get_reverse_value };
		string[] buttons = { "Bomb_Buy", "Zapper_Buy", "Horizontal_Buy", "Vertical_Buy", "Timer_Buy", "Reverse_Buy" };
		Button(button, 0, -470);
		Step();

		// One coin short: the press changes neither the coins nor any count.
		LockUnlockManager.Set_coin_value(price - 1);
		Press(button);
		Assert.Equal(price - 1, LockUnlockManager.Get_coin_value());
		foreach (Func<int> count in counts)
			Assert.Equal(0, count());

		// Five coins over: exactly the price is taken and only the bought count becomes 1. For
		// example, the bomb at 500 with 505 coins leaves 5.
		LockUnlockManager.Set_coin_value(price + 5);
		Press(button);
		Assert.Equal(5, LockUnlockManager.Get_coin_value());
		for (int i = 0; i < counts.Length; i++)
			Assert.Equal(buttons[i] == button ? 1 : 0, counts[i]());
	}

	[Theory]
	[InlineData("Buy_1000", "coins_1000", 1000)]
	[InlineData("Buy_2000", "coins_2000", 2000)]
	[InlineData("Buy_4000", "coins_4000", 4000)]
	public void M6_coin_packs_go_to_billing_and_only_a_paid_answer_adds_coins(string button, string product, int coins)
	{
		new GameObject("InappManager").AddComponent<InappManager>();
		Button(button, 0, -470);
		LockUnlockManager.Set_coin_value(50);
		Step();

		// The first press sends the pack's product to BillingService and adds nothing, since no
		// paid answer comes.
		Press(button);
		Assert.Equal(new[] { product }, BillingService.requests);
		Assert.Equal(50, LockUnlockManager.Get_coin_value());

		// With a paid answer the next press adds the pack, so 50 coins become 1050 for the 1000
		// pack. The finally block clears the flag even when the press throws.
		BillingService.answer_paid = true;
		try
		{
			Press(button);
		}
		finally
		{
			BillingService.answer_paid = false;
		}
		Assert.Equal(50 + coins, LockUnlockManager.Get_coin_value());
	}

	[Fact]
	public void M7_the_in_game_store_switches_between_game_store_and_coin_screens()
	{
		Play(4);
		GameObject store = GameObject.Find("Camera_OnOff").GetComponent<Camera_OnOff>().store_screen;
		GameObject coins = GameObject.Find("Camera_OnOff").GetComponent<Camera_OnOff>().coin_screen;

		// From the pause screen, Store opens the in-game store and More swaps it for the coin
		// screen. Back returns to the store, and Store_Back_from_game closes it with its click and
		// back flags both cleared.
		Press("Pause");
		Press("Store");
		Assert.True(store.activeSelf);
		Press("Store_game_More");
		Assert.False(store.activeSelf);
		Assert.True(coins.activeSelf);
		Press("Coin_game_back");
		Assert.True(store.activeSelf);
		Assert.False(coins.activeSelf);
		Press("Store_Back_from_game");
		Assert.False(store.activeSelf);
		Assert.False(tk2dButton.pauseStore_button_clicked || Camera_OnOff.back_to_game);
	}

	[Fact]
	public void M8_the_help_button_puts_the_instructions_back_at_the_start_and_they_scroll_again()
	{
		GameObject content = new GameObject("content");
		content.AddComponent<Auto_scroll>().content = content;
		content.AddComponent<Content_position>();
		Button("help button", 0, -470);
		// 60 * 64 frames is 64 seconds. By then the scroll has stopped above 63.74 with
		// is_content_position false, and 60 more frames leave it in place.
		Step(60 * 64);
		Assert.False(Auto_scroll.is_content_position);
		float stopped = content.transform.localPosition.y;
		Assert.True(stopped > 63.74f);
		Step(60);
		Assert.Equal(stopped, content.transform.localPosition.y);

		// The help press sets is_content_position and puts the content back between 0 and 1. 60
		// frames later it has scrolled past 1 again.
		Press("help button");
		Assert.True(Auto_scroll.is_content_position);
		Assert.InRange(content.transform.localPosition.y, 0f, 1f);
		Step(60);
		Assert.True(content.transform.localPosition.y > 1f);
	}

	[Fact]
	public void M9_the_power_up_row_slides_by_arrows_that_change_look_at_its_ends()
	{
		Scroll row = new GameObject("Scroll").AddComponent<Scroll>();
		row.powerups = new GameObject("powerups");
		// The row starts at x -7.76, with the left arrow replaced by its disabled twin.
		row.powerups.transform.position = new Vector3(-7.76f, 0, 0);
		row.right_arrow = Button("right arrow", 300, -470);
		row.right_arrow_disable = new GameObject("right arrow disabled");
		row.left_arrow = Button("left arrow", -300, -470);
		row.left_arrow_disable = new GameObject("left arrow disabled");
		Step();
		Assert.False(row.left_arrow.activeSelf);
		Assert.True(row.left_arrow_disable.activeSelf);

		// One right press slides the row by about 13, to between -21.06 and -20.56.
		Press("right arrow");
		Assert.InRange(row.powerups.transform.position.x, -21.06f, -20.56f);
		Assert.True(row.left_arrow.activeSelf);
		// Five more presses reach -73 or beyond, where the right arrow gives way to its disabled
		// twin.
		for (int i = 0; i < 5; i++)
			Press("right arrow");
		Assert.True(row.powerups.transform.position.x <= -73);
		Assert.False(row.right_arrow.activeSelf);
		Assert.True(row.right_arrow_disable.activeSelf);

		float end = row.powerups.transform.position.x;
		Press("left arrow");
		// A left press from the end moves back by 12.8 to 13.3, and the right press after it must
		// again reach -73 or beyond.
		Assert.InRange(row.powerups.transform.position.x, end + 12.8f, end + 13.3f);
		Assert.True(row.right_arrow.activeSelf);
		Press("right arrow");
		Assert.True(row.powerups.transform.position.x <= -73, "a right press after the round trip takes a full step");
	}

	[Fact]
	public void M10_the_menu_panel_arrows_play_its_animations()
	{
		Play_animation panel = new GameObject("Play_animation").AddComponent<Play_animation>();
		panel.Base = new GameObject("Base");
		panel.Base.AddComponent<Animation>();
		GameObject arrow = Button("arrow", 0, -470, 1);
		Button("up arrow", -200, -470);
		Button("down arrow", 200, -470);
		Step();

		// The toggle arrow starts on sprite 1. Its first press plays Down_anim and shows sprite 5,
		// and the second plays UP_anim and shows sprite 1 again.
		Press("arrow");
		Assert.Equal("Down_anim", panel.Base.animation.lastPlayed);
		Assert.Equal(5, arrow.GetComponent<tk2dSprite>().spriteId);
		Press("arrow");
		Assert.Equal("UP_anim", panel.Base.animation.lastPlayed);
		Assert.Equal(1, arrow.GetComponent<tk2dSprite>().spriteId);
		// The separate down and up arrows each play their one animation, and the animation_up and
		// animation_down flags are both clear afterwards.
		Press("down arrow");
		Assert.Equal("Down_anim", panel.Base.animation.lastPlayed);
		Press("up arrow");
		Assert.Equal("UP_anim", panel.Base.animation.lastPlayed);
		Assert.False(tk2dButton.animation_up || tk2dButton.animation_down);
	}

	[Fact]
	public void M11_a_press_released_over_a_button_is_a_click()
	{
		GameObject pause = Button("Pause", 0, -470);
		// With two sprite names, the button's pressed look is sprite id 1 and its normal look 0.
		pause.GetComponent<tk2dSprite>().spriteNames = new[] { "button_up", "button_down" };
		tk2dButton button = pause.GetComponent<tk2dButton>();
		button.buttonDownSound = new AudioClip();
		button.buttonPressedSound = new AudioClip();
		int clicks = 0;
		button.ButtonPressedEvent += delegate { clicks++; };
		Step();

		// While held, the button shows sprite 1 and scales up to 1.1, but no click is raised until
		// the touch ends.
		Touch(pause.transform.position, TouchPhase.Began);
		float widest = 0;
		for (int i = 0; i < 6; i++)
		{
			widest = Mathf.Max(widest, pause.transform.localScale.x);
			Touch(pause.transform.position, TouchPhase.Stationary);
		}
		Assert.Equal(1, pause.GetComponent<tk2dSprite>().spriteId);
		Assert.Equal(1.1f, widest, 3);
		Assert.False(tk2dButton.pause_button_clicked);
		Touch(pause.transform.position, TouchPhase.Ended);
		// 30 frames after release, the click flag and one ButtonPressedEvent have fired and the
		// down and pressed sounds have played in that order. The sprite and scale are back to 0
		// and 1.
		Step(30);

		Assert.True(tk2dButton.pause_button_clicked);
		Assert.Equal(1, clicks);
		Assert.Equal(new[] { button.buttonDownSound, button.buttonPressedSound }, pause.GetComponent<AudioSource>().played);
		Assert.Equal(0, pause.GetComponent<tk2dSprite>().spriteId);
		Assert.Equal(1f, pause.transform.localScale.x, 3);
	}

	[Fact]
	public void M11_released_off_the_button_disabled_or_behind_another_collider_is_no_click()
	{
		GameObject pause = Button("Pause", 0, -470);
		Step();

		// A touch that moves off the button before it ends gives no click.
		Touch(pause.transform.position, TouchPhase.Began);
		for (int i = 0; i < 10; i++)
			Touch(new Vector3(300, 300), TouchPhase.Moved);
		Touch(new Vector3(300, 300), TouchPhase.Ended);
		Step(30);
		Assert.False(tk2dButton.pause_button_clicked);

		// A disabled tk2dButton ignores the press.
		pause.GetComponent<tk2dButton>().enabled = false;
		Press("Pause");
		Assert.False(tk2dButton.pause_button_clicked);

		pause.GetComponent<tk2dButton>().enabled = true;
		// A 200 by 200 collider at z -50 over the button takes the press, so the button gets no
		// click; once the collider is disabled, the press clicks again.
		GameObject cover = new GameObject("cover");
		cover.AddComponent<BoxCollider>().size = new Vector3(200, 200, 1);
		cover.transform.position = new Vector3(0, -470, -50);
		Press("Pause");
		Assert.False(tk2dButton.pause_button_clicked);

		cover.GetComponent<BoxCollider>().enabled = false;
		Press("Pause");
		Assert.True(tk2dButton.pause_button_clicked);
	}

	[Fact]
	public void M11_a_mouse_click_works_as_a_touch()
	{
		// With multi-touch off, a mouse button held for 5 frames and then released counts as a
		// click. The finally block turns multi-touch back on even if an assertion fails.
		Input.multiTouchEnabled = false;
		try
		{
			GameObject pause = Button("Pause", 0, -470);
			Step();
			EngineHost.SetMouse(GameScene.ScreenPoint(pause.transform.position), true);
			Step(5);
			EngineHost.SetMouse(GameScene.ScreenPoint(pause.transform.position), false);
			Step(30);
			Assert.True(tk2dButton.pause_button_clicked);
		}
		finally
		{
			Input.multiTouchEnabled = true;
		}
	}

	[Fact]
	public void M12_saved_data_survives_a_restart()
	{
		string file = Path.GetTempFileName();
		try
		{
			// Boot with a file path writes saved values to that file on Quit and reads them back
			// on the next Boot with the same path. Boot with null starts with nothing saved, so
			// coins read 0 there.
			EngineHost.Boot(file);
			LockUnlockManager.Set_coin_value(1234);
			LockUnlockManager.Set_mode_unlock3(1);
			EngineHost.Quit();

			EngineHost.Boot(null);
			Assert.Equal(0, LockUnlockManager.Get_coin_value());
			EngineHost.Boot(file);
			Assert.Equal(1234, LockUnlockManager.Get_coin_value());
			Assert.Equal(1, LockUnlockManager.Get_mode_unlock3());
		}
		finally
		{
			// Removes the file even when an assertion fails.
			File.Delete(file);
		}
	}
}
