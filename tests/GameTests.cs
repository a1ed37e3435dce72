/*
 * Plays the game through GameTest's helpers: Play loads a level's scene and dismisses its start
 * popup, Board swaps in a hand-made grid, Shoot fires and runs frames until the shot has parked,
 * and Row reads a grid row back as characters. The assertions then read the static state kept by
 * BubbleManager, LockUnlockManager and tk2dButton. GameTest's constructor puts that state back to
 * its first values before each test, so counters and flags from one test do not reach the next.
 * The G numbers group the tests by the part of the game they exercise.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The game (BubbleManager on "Controller") played in the scene that the example builds.
/// </summary>
public class GameTests : GameTest
{
	/// <summary>
	/// Level data index for each playable level, read as boards[levelcount - 4]: level 4 uses board
	/// 0 and level 23 uses board 58.
	/// </summary>
	static readonly int[] boards = { 0, 3, 6, 9, 12, 15, 18, 21, 24, 27, 30, 33, 36, 39, 42, 45, 48, 51, 55, 58 };
	/// <summary>
	/// Specials to collect per level, read as targets[(levelcount - 4) % 5], so the five levels of
	/// a band need 3, 4, 5, 6 and 8. For example, level 12 gives index 3 and needs 6, as G12 checks
	/// on the popup.
	/// </summary>
	static readonly int[] targets = { 3, 4, 5, 6, 8 };

	/// <summary>
	/// These tests treat this object as the ceiling: its height falls while the ceiling descends
	/// and stays put while the ceiling is stopped or the game paused.
	/// </summary>
	static float CeilingY
	{
		get { return GameObject.Find("compressor").transform.position.y; }
	}

	/// <summary>
	/// Scans from the bottom row up and left to right within a row, so the first Color6 bubble met
	/// is the lowest, and the leftmost among equals. Gives null when the grid holds none.
	/// </summary>
	static Bubble LowestSpecial()
	{
		for (int row = G.rows - 1; row >= 0; row--)
			for (int col = 0; col < G.cols; col++)
				if (Grid.Get(row, col) != null && Grid.Get(row, col).type == Bubble.Type.Color6)
					return Grid.Get(row, col);
		return null;
	}

	/// <summary>
	/// Sums all four item counters, so callers need not know which item the level asks for.
	/// </summary>
	static int Collected()
	{
		return BubbleManager.ring_ball_count + BubbleManager.shoe_ball_count + BubbleManager.brooch_ball_count + BubbleManager.crown_ball_count;
	}

	/// <summary>
	/// Runs for each level from 4 to 23. The board must match the level data cell for cell, and the
	/// level must start with both shooter bubbles loaded and three bombs and three reverses.
	/// </summary>
	[Theory]
	[InlineData(4)] [InlineData(5)] [InlineData(6)] [InlineData(7)] [InlineData(8)]
	[InlineData(9)] [InlineData(10)] [InlineData(11)] [InlineData(12)] [InlineData(13)]
	[InlineData(14)] [InlineData(15)] [InlineData(16)] [InlineData(17)] [InlineData(18)]
	[InlineData(19)] [InlineData(20)] [InlineData(21)] [InlineData(22)] [InlineData(23)]
	public void G1_a_level_fills_the_grid_from_its_board_and_loads_the_shooters(int levelcount)
	{
		Play(levelcount);

		LevelData level = Levels.Instance.GetLevel(boards[levelcount - 4]);
		for (int row = 0; row < G.rows; row++)
		{
			string expected = "";
			for (int col = 0; col < G.cols; col++)
				expected += level.data[row, col];
			Assert.Equal(expected, Row(row));
		}
		// A Unity object converts to true only while it exists and is not destroyed, so these
		// check that both the loaded and the waiting bubble are live.
		Assert.True(BubbleManager._shooter);
		Assert.True(BubbleManager._next);
		Assert.Equal(3, LockUnlockManager.Get_Bomb_value());
		Assert.Equal(3, LockUnlockManager.Get_reverse_value());
	}

	[Fact]
	public void G1_power_up_counts_are_seeded_only_on_the_first_run()
	{
		// Marks only the bomb's first-run seeding as done and sets its count to 1. Play must then
		// leave the bomb at 1, while the zapper, whose flag is untouched, is still seeded to 3.
		LockUnlockManager.Set_Bomb_value_first(1);
		LockUnlockManager.Set_Bomb_value(1);

		Play(4);

		Assert.Equal(1, LockUnlockManager.Get_Bomb_value());
		Assert.Equal(3, LockUnlockManager.Get_Zapper_value());
	}

	[Fact]
	public void G1_a_level_started_after_collecting_a_special_still_plays()
	{
		Play(4);
		Shoot(LowestSpecial().transform.position);

		// Collecting a special in the first run of level 4 must not break a second run: its new
		// controller counts exactly one shot.
		BubbleManager game = Play(4);
		Shoot(new Vector3(0, 100));

		Assert.Equal(1, game.shot_time);
	}

	[Fact]
	public void G2_a_release_fires_the_shot_which_bounces_off_the_wall_and_parks_in_a_free_cell()
	{
		BubbleManager game = Play(4);
		// The board is one full row of colour 2, and the shooter is Color8, a colour absent from
		// it, so the shot can only park without popping anything.
		Board(game, game.ball, "222222222222");
		Bubble shot = BubbleManager._shooter;
		shot.type = Bubble.Type.Color8;
		Vector3 start = shot.transform.position;

		// A point low and to the left of the shooter. The Began phase only aims, and the shot
		// leaves on the release.
		Touch(new Vector3(-300, -131), TouchPhase.Began);
		Assert.False(BubbleManager._fired);
		Touch(new Vector3(-300, -131), TouchPhase.Ended);
		Assert.True(BubbleManager._fired);
		// Collects the shot's x on each frame of flight; the smallest value marks where it turned
		// at the left wall.
		List<float> xs = new List<float>();
		while (BubbleManager._fired)
		{
			xs.Add(shot.transform.position.x);
			Step();
		}

		int turn = xs.IndexOf(System.Linq.Enumerable.Min(xs));
		// The turn must lie beyond x -330 and the last position at least 100 to its right, so the
		// shot came back off the wall rather than stopping there.
		Assert.True(xs[turn] < -330 && xs[xs.Count - 1] > xs[turn] + 100, "bounced off the left wall");
		// The parked shot must be the bubble held in the cell under its position and sit on that
		// cell's centre x to 3 decimals, and a new shooter must have taken its place.
		Index index = Misc.PositionToIndex(Rect(game), shot.transform.position);
		Assert.Same(shot, Grid.Get(index));
		Assert.Equal(Misc.IndexToPosition(Rect(game), index, -1f).x, shot.transform.position.x, 3);
		Assert.NotSame(shot, BubbleManager._shooter);
		Assert.True(start.y < shot.transform.position.y);
	}

	[Fact]
	public void G2_touches_outside_the_field_do_nothing_and_the_aim_is_clamped()
	{
		Play(4);

		// A tap high above the field, at y 450, must not fire.
		Tap(new Vector3(0, 450));
		Assert.False(BubbleManager._fired);

		Bubble shot = BubbleManager._shooter;
		Vector3 start = shot.transform.position;
		// Aims almost level to the left, 2 above the shooter. The first frames of flight must
		// still leave at 180 minus shootingMinAngle degrees, within 1 degree, so a flat aim is
		// raised to the limit.
		Tap(new Vector3(-337, start.y + 2));
		Vector3 step = shot.transform.position - start;
		Assert.Equal(180f - G.shootingMinAngle, Mathf.Atan2(step.y, step.x) * Mathf.Rad2Deg, 1);
	}

	[Fact]
	public void G3_three_of_a_kind_pop_and_what_no_longer_hangs_from_the_top_drops()
	{
		BubbleManager game = Play(4);
		// Row 0, full of colour 2, holds everything up. Row 1 has two colour 1 bubbles, and a
		// colour 3 at row 2, column 7 is expected to hang only from that pair. A colour 1 shot
		// straight up joins the pair to make three.
		Board(game, game.ball, "222222222222", "-----11-----", "-------3----");
		Bubble hanging = Grid.Get(2, 7);

		Shoot(new Vector3(0, 100), Bubble.Type.Color1);

		Assert.Equal("222222222222", Row(0));
		Assert.Equal("------------", Row(1));
		Assert.Equal("------------", Row(2));
		// The loose bubble is not removed at once: it gets a FallEffect, and within 120 frames it
		// is destroyed below the bottom.
		Assert.NotNull(hanging.GetComponent<FallEffect>());
		Step(120);
		Assert.False(hanging, "destroyed below the bottom");
	}

	[Fact]
	public void G3_two_of_a_kind_stick()
	{
		BubbleManager game = Play(4);
		// A single colour 1 bubble sits under the top row. The matching shot parks beside it at
		// row 2, column 5, and two of a kind stay on the board.
		Board(game, game.ball, "222222222222", "-----1------");

		Bubble shot = Shoot(new Vector3(0, 100), Bubble.Type.Color1);

		Assert.Equal("-----1------", Row(1));
		Assert.Same(shot, Grid.Get(2, 5));
	}

	[Theory]
	[InlineData(4, "ring")]
	[InlineData(9, "shoe")]
	[InlineData(14, "brooch")]
	[InlineData(19, "crown")]
	public void G4_a_special_next_to_the_landing_cell_is_collected(int levelcount, string item)
	{
		// Levels 4, 9, 14 and 19 open the four bands, and each band's specials carry their own
		// tag. Aiming at the lowest special makes the shot land next to it and collect it.
		BubbleManager game = Play(levelcount);
		Bubble special = LowestSpecial();
		Assert.Equal(item, special.tag);

		Shoot(special.transform.position);

		Assert.Equal(1, Collected());
		int[] saved = { LockUnlockManager.Get_save_ring(), LockUnlockManager.Get_save_shoe(), LockUnlockManager.Get_save_brooch(), LockUnlockManager.Get_save_crown() };
		// The saved counts are indexed by (levelcount - 4) / 5, so level 14 gives index 2 and must
		// raise only the brooch count.
		Assert.Equal(1, saved[(levelcount - 4) / 5]);
		Assert.Equal(1, saved[0] + saved[1] + saved[2] + saved[3]);
		// After 41 frames the special is gone, and the counter reads one of the band's first
		// target, 3.
		Step(41);
		Assert.False(special);
		Assert.Equal("1 /3", game.specialball1_collected.GetComponent<TextMesh>().text);
	}

	[Theory]
	[InlineData(4)] [InlineData(5)] [InlineData(6)] [InlineData(7)] [InlineData(8)]
	[InlineData(9)] [InlineData(10)] [InlineData(11)] [InlineData(12)] [InlineData(13)]
	[InlineData(14)] [InlineData(15)] [InlineData(16)] [InlineData(17)] [InlineData(18)]
	[InlineData(19)] [InlineData(20)] [InlineData(21)] [InlineData(22)] [InlineData(23)]
	public void G5_collecting_the_target_wins_the_level(int levelcount)
	{
		Play(levelcount);
		// The band position picks the target: level 17 gives (17 - 4) % 5 = 3 and must collect 6.
		int target = targets[(levelcount - 4) % 5];

		int shots = 0;
		// Keeps shooting at the lowest special until the target is reached or the fail scene, 6,
		// has loaded.
		while (Collected() < target && Application.loadedLevel != 6)
		{
			Shoot(LowestSpecial().transform.position);
			shots++;
		}
		Assert.Equal(target, Collected());
		// The win popup appears at once, but the next scene, 5, loads only after more than 160
		// frames and at most 180.
		Assert.NotNull(GameObject.Find("level_win(Clone)"));
		Step(160);
		Assert.NotEqual(5, Application.loadedLevel);
		Step(20);

		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(levelcount + 1, BubbleManager.levelcount);
		// Coins depend on the shots used: fewer than 3 gives none, 3 to 5 gives 500, and more
		// gives 300. For example, a target of 3 met in 3 shots pays 500.
		Assert.Equal(shots < 3 ? 0 : shots <= 5 ? 500 : 300, LockUnlockManager.Get_coin_value());
	}

	[Fact]
	public void G5_a_bands_last_level_grants_its_trophy_once_and_unlocks_the_next_mode()
	{
		for (int run = 0; run < 2; run++)
		{
			// Level 8 ends the first band and needs 8 rings, so starting at 7 one special meets
			// the target. Played twice, it must each time move to level 9 and unlock mode 2, but
			// the trophy and the total stay at 1, so the second win grants nothing more.
			BubbleManager game = Play(8);
			Board(game, game.ball, "222222222222", "-----6------");
			BubbleManager.ring_ball_count = 7;
			Shoot(new Vector3(0, 100));
			Step(180);

			Assert.Equal(5, Application.loadedLevel);
			Assert.Equal(9, BubbleManager.levelcount);
			Assert.Equal(1, LockUnlockManager.Get_achivement_ring());
			Assert.Equal(1, LockUnlockManager.Get_mode_unlock2());
			Assert.Equal(1, LockUnlockManager.Get_total_achivement());
		}
	}

	[Fact]
	public void G5_a_shot_past_the_target_wins_and_a_long_frame_wins_only_once()
	{
		BubbleManager game = Play(4);
		// Two specials side by side with 2 already collected: one shot takes both, reaching 4,
		// past level 4's target of 3.
		Board(game, game.ball, "222222222222", "----66------");
		BubbleManager.ring_ball_count = 2;
		Shoot(new Vector3(0, 100));
		Step(10);
		// A single 3-second frame after the win must still advance the level only once, to 5 and
		// not 6.
		EngineHost.Step(3f);

		Assert.Equal(4, BubbleManager.ring_ball_count);
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(5, BubbleManager.levelcount);
	}

	[Fact]
	public void G6_the_descending_ceiling_loses_the_level_at_the_bottom()
	{
		Play(23);
		// Level 23 runs 50 frames before the ceiling is checked, and 10 frames later it must be
		// lower.
		Step(50);
		float before = CeilingY;
		Step(10);
		Assert.True(CeilingY < before);

		// Allows up to 3000 frames, 50 seconds at 60 per second, for the ceiling to reach the
		// bottom and load fail scene 6.
		for (int i = 0; i < 3000 && Application.loadedLevel != 6; i++)
			Step();

		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void G6_dropping_a_special_before_collecting_it_fails()
	{
		BubbleManager game = Play(4);
		// The special at row 2, column 7 hangs from the colour 1 pair. Popping the pair with a
		// third drops the special uncollected, which must start the fail prompt.
		Board(game, game.ball, "222222222222", "-----11-----", "-------6----");

		Shoot(new Vector3(0, 100), Bubble.Type.Color1);

		Assert.Equal("levelfail_promt_anim", game.level_fail_promt.animation.lastPlayed);
		Step(120);
		// The level's scene, 1, is kept for 120 frames while the prompt shows, and the fail scene
		// loads within 20 more.
		Assert.Equal(1, Application.loadedLevel);
		Step(20);
		Assert.Equal(6, Application.loadedLevel);
	}

	/// <summary>
	/// Plays level 4 on the given board, then presses a power-up button, which loads that power-up
	/// into the shooter and spends one of its three.
	/// </summary>
	static BubbleManager PowerUpBoard(string button, params string[] rows)
	{
		BubbleManager game = Play(4);
		Board(game, game.ball, rows);
		Press(button);
		return game;
	}

	[Fact]
	public void G7_the_bomb_clears_the_landing_cell_and_its_neighbours()
	{
		// After the shot, the bomb's landing cell and the two row-2 cells above it, columns 5 and
		// 6, must be cleared, while row 1 stays whole.
		PowerUpBoard("Bomb", "222222222222", "333333333333", "444444444444");
		Assert.Equal(Bubble.Type.bomb, BubbleManager._shooter.type);
		Assert.Equal(2, LockUnlockManager.Get_Bomb_value());

		Shoot(new Vector3(0, 100), Bubble.Type.bomb);

		Assert.Equal("333333333333", Row(1));
		Assert.Equal("44444--44444", Row(2));
		Assert.Equal("------------", Row(3));
	}

	[Fact]
	public void G7_horizontal_clears_the_landing_row()
	{
		// Row 3 starts with two colour 1 bubbles. The horizontal shot parks in that row and must
		// empty all of it, the two included, while row 2 stays whole.
		PowerUpBoard("horizontal", "222222222222", "333333333333", "444444444444", "11----------");
		Assert.Equal(Bubble.Type.horizon, BubbleManager._shooter.type);

		Shoot(new Vector3(0, 100), Bubble.Type.horizon);

		Assert.Equal("444444444444", Row(2));
		Assert.Equal("------------", Row(3));
		Assert.Equal(2, LockUnlockManager.Get_Horizon_value());
	}

	[Fact]
	public void G7_vertical_clears_the_landing_column()
	{
		// The shot must clear column 5 in each of the three rows above its cell.
		PowerUpBoard("vertical", "222222222222", "333333333333", "444444444444");
		Assert.Equal(Bubble.Type.vertical, BubbleManager._shooter.type);

		Shoot(new Vector3(0, 100), Bubble.Type.vertical);

		Assert.Equal("22222-222222", Row(0));
		Assert.Equal("33333-333333", Row(1));
		Assert.Equal("44444-444444", Row(2));
		Assert.Equal(2, LockUnlockManager.Get_Vertical_value());
	}

	[Fact]
	public void G7_the_zapper_clears_the_landing_cell_and_every_bubble_of_its_colour()
	{
		PowerUpBoard("zapper", "222222222222", "333333333333", "444444444444");
		Assert.Equal(Bubble.Type.zapper, BubbleManager._shooter.type);
		Assert.Equal(2, LockUnlockManager.Get_Zapper_value());
		// Reads the zapper's colour from the last character of its sprite name: a name ending in 3
		// gives Color1 + 2, that is Color3. The colour must be 2, 3 or 4, one of those on the
		// board.
		string sprite = BubbleManager._shooter.GetComponent<SpriteRenderer>().sprite.name;
		Bubble.Type colour = Bubble.Type.Color1 + (sprite[sprite.Length - 1] - '1');
		Assert.InRange(colour, Bubble.Type.Color2, Bubble.Type.Color4);

		Bubble shot = Shoot(new Vector3(0, 100), Bubble.Type.zapper);

		// No bubble of that colour may remain, nor the shot's cell at row 3, column 5. At most 24
		// of the 36 bubbles are left, at least one full row fewer.
		Assert.Empty(Grid.GetSameObj(colour));
		Assert.Null(Grid.Get(3, 5));
		Assert.True(Grid.Count <= 24);
	}

	[Fact]
	public void G1_the_cannon_gets_its_collider_on_level_6_also_when_replayed()
	{
		// Replaying level 6 must again give the cannon a BoxCollider 20 frames after the start.
		for (int run = 0; run < 2; run++)
		{
			BubbleManager game = Play(6);
			Step(20);
			Assert.NotNull(game.cannon.GetComponent<BoxCollider>());
		}
	}

	[Fact]
	public void G7_a_power_up_with_no_count_left_does_not_load()
	{
		// Marks the first run as done without setting a count, which leaves the bomb at 0. Its
		// button must then neither load a bomb nor raise checkbomb.
		LockUnlockManager.Set_Bomb_value_first(1);
		PowerUpBoard("Bomb", "222222222222");

		Assert.NotEqual(Bubble.Type.bomb, BubbleManager._shooter.type);
		Assert.Equal(0, LockUnlockManager.Get_Bomb_value());
		Assert.False(BubbleManager.checkbomb);
	}

	[Fact]
	public void G8_the_timer_stops_the_ceiling_for_five_seconds()
	{
		Play(4);
		Step(50);

		// The timer stops the ceiling. For 200 frames, about 3.3 seconds, its height stays the
		// same, one stopper of three is spent and the negetive_character animator is off.
		Press("timer");
		float stopped = CeilingY;
		Step(200);
		Assert.Equal(stopped, CeilingY);
		Assert.Equal(2, LockUnlockManager.Get_Stopper_value());
		Assert.False(GameObject.Find("negetive_character").GetComponent<tk2dSpriteAnimator>().enabled);

		// After 300 frames in all, 5 seconds, the ceiling moves down again and levelcount is the
		// level's own number.
		Step(100);
		Assert.Equal(4, BubbleManager.levelcount);
		Assert.True(CeilingY < stopped);

		// Leaving the level during a stop gives its number back, and the next stop works.
		Press("timer");
		Press("Pause");
		Press("Menu");
		Assert.Equal(4, BubbleManager.levelcount);
		Play(4);
		Step(50);
		Press("timer");
		Step(200);
		// During a stop levelcount reads 80 rather than the level's number. Leaving the level or
		// the stop ending gives 4 back.
		Assert.Equal(80, BubbleManager.levelcount);
	}

	[Fact]
	public void G9_reverse_raises_the_ceiling_for_five_seconds()
	{
		Play(4);
		Step(50);
		float before = CeilingY;

		// Reverse lifts the ceiling at once, keeps lifting it through the next 200 frames and
		// spends one of three reverses.
		Press("reverse");
		Assert.True(CeilingY > before);
		Assert.Equal(2, LockUnlockManager.Get_reverse_value());
		float rising = CeilingY;
		Step(200);
		Assert.True(CeilingY > rising);

		// After 300 frames checktop is 1, and the ceiling descends again.
		Step(100);
		Assert.Equal(1, BubbleManager.checktop);
		float raised = CeilingY;
		Step(10);
		Assert.True(CeilingY < raised);
	}

	[Fact]
	public void G10_pause_halts_the_game_resume_goes_on_and_menu_leaves()
	{
		BubbleManager game = Play(4);
		Step(50);

		// Pause freezes the ceiling and the character's animation and shows the pause screen.
		// Resume hides the screen, and within 5 frames the ceiling moves again. Menu loads scene
		// 0.
		Press("Pause");
		float paused = CeilingY;
		Step(30);
		Assert.True(game.pause_screen.activeSelf);
		Assert.False(game.negetive_character.GetComponent<tk2dSpriteAnimator>().enabled);
		Assert.Equal(paused, CeilingY);

		Press("Resume");
		Assert.False(game.pause_screen.activeSelf);
		Assert.True(game.negetive_character.GetComponent<tk2dSpriteAnimator>().enabled);
		Step(5);
		Assert.True(CeilingY < paused);

		Press("Pause");
		Press("Menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void G11_the_sound_and_music_buttons_toggle_and_muting_stops_the_sounds()
	{
		Play(4);
		// The buttons are made with their starting sprites, 6 for sound and 2 for music. Each
		// press flips between that sprite and the muted one, 4 or 3, and sets or clears the
		// matching mute flag.
		GameObject sound = GameScene.Button("sound_button", -300, -470, null, 6);
		GameObject music = GameScene.Button("music_button", 300, -470, null, 2);
		AudioSource speaker = GameObject.Find("AudioManager").GetComponent<AudioSource>();
		Step();

		Press("sound_button");
		Assert.Equal(4, sound.GetComponent<tk2dSprite>().spriteId);
		Assert.True(tk2dButton.is_sound_mute_active);
		Assert.False(speaker.gameObject.activeSelf);
		// Clears the clips recorded by earlier presses, so only the shot's sounds count. While
		// muted the AudioManager object is inactive and a shot plays nothing; after unmuting, the
		// launch clip plays again.
		speaker.played.Clear();
		Shoot(new Vector3(0, 100));
		Assert.Empty(speaker.played);

		Press("sound_button");
		Assert.Equal(6, sound.GetComponent<tk2dSprite>().spriteId);
		Assert.False(tk2dButton.is_sound_mute_active);
		Shoot(new Vector3(0, 100));
		Assert.Contains(speaker.played, clip => clip.name == "launch");

		Press("music_button");
		Assert.Equal(3, music.GetComponent<tk2dSprite>().spriteId);
		Assert.True(tk2dButton.is_music_mute_active);
		Press("music_button");
		Assert.Equal(2, music.GetComponent<tk2dSprite>().spriteId);
		Assert.False(tk2dButton.is_music_mute_active);
	}

	[Fact]
	public void G12_the_level_start_popup_holds_the_game_until_ok()
	{
		// Loads scene 2 directly as level 12, without Play's Ok press.
		BubbleManager.levelcount = 12;
		Application.LoadLevel(2);
		Step(60);
		BubbleManager game = GameObject.Find("Controller").GetComponent<BubbleManager>();
		PopUpManager popup = GameObject.Find("PopUpManager").GetComponent<PopUpManager>();

		// Until Ok, the controller is disabled and the popup shows level 12's special with sprite
		// 8 and a target of 6. A tap on the field fires nothing.
		Assert.False(game.enabled);
		Assert.True(popup.PopUp_Screen.activeSelf);
		Assert.Equal(8, popup.specialball1.GetComponent<tk2dSprite>().spriteId);
		Assert.Equal("6", popup.specialball1_value.GetComponent<TextMesh>().text);
		Tap(new Vector3(0, 100));
		Assert.False(BubbleManager._fired);

		Press("Ok");
		// Ok enables the controller, hides the popup and starts the character's animation, and the
		// next shot is counted as the first.
		Assert.True(game.enabled);
		Assert.False(popup.PopUp_Screen.activeSelf);
		Assert.True(popup.negetive_character.GetComponent<tk2dSpriteAnimator>().enabled);
		Shoot(new Vector3(0, 100));
		Assert.Equal(1, game.shot_time);
	}

	[Fact]
	public void G13_swap_exchanges_the_shooter_and_the_next_bubble_also_after_a_stuck_shot()
	{
		Play(4);
		BubbleManager._shooter.type = Bubble.Type.Color1;
		BubbleManager._next.type = Bubble.Type.Color2;

		// Raising pauseme.swap exchanges the two loaded types on the next frame.
		pauseme.swap = true;
		Step();
		Assert.Equal(Bubble.Type.Color2, BubbleManager._shooter.type);
		Assert.Equal(Bubble.Type.Color1, BubbleManager._next.type);

		// Marks a shot as fired with none in flight. Within 131 frames the flag is cleared, and
		// one frame later the types are exchanged again.
		BubbleManager._fired = true;
		Step(131);
		Assert.False(BubbleManager._fired);
		Step();
		Assert.Equal(Bubble.Type.Color1, BubbleManager._shooter.type);
		Assert.Equal(Bubble.Type.Color2, BubbleManager._next.type);
	}
}
