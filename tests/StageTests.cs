/*
 * Exercises BubbleManager1 by building its play scene in code: a camera, a ball prefab and a
 * Controller object carrying BubbleGrid and BubbleManager1 with every object field filled. Each
 * test sets the static levelcount, loads scene 1 and then drives the stage through its static
 * fields (_shooter, _next, _fired, the check flags, pauseme.swap) and engine steps. Results are
 * read back from the grid, the score text and Application.loadedLevel.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The stage variant (BubbleManager1) in a scene built as its scene file would hold it: scene 1
/// plays, 3 is the win and 4 the fail scene.
/// </summary>
public class StageTests : GameTest
{
	/// <summary>
	/// Only scene 1 has a builder; scenes 3 and 4 are empty and only need to exist as load targets.
	/// levelcount is set before the load, and two steps run before the controller is found by name.
	/// </summary>
	static BubbleManager1 Stage(int levelcount)
	{
		EngineHost.AddScene(1, "stage", delegate
		{
			GameScene.MainCamera();
			GameObject ball = EngineHost.Prefab("ball");
			ball.AddComponent<SpriteRenderer>();
			ball.AddComponent<Bubble>();
			GameObject controller = new GameObject("Controller");
			controller.AddComponent<BubbleGrid>();
			BubbleManager1 stage = controller.AddComponent<BubbleManager1>();
			stage.ball = ball;
			stage.cannon = new GameObject("cannon");
			stage.compressor = new GameObject("compressor");
			stage.pop_up = new GameObject("pop_up");
			stage.black_shade = new GameObject("black_shade");
			stage.score_value = new GameObject("score_value");
			stage.score_value.AddComponent<TextMesh>();
			stage.brick1 = new GameObject("brick1");
			stage.brick2 = new GameObject("brick2");
			stage.brick3 = new GameObject("brick3");
			stage.brick4 = new GameObject("brick4");
			stage.brick5 = new GameObject("brick5");
			stage.laserrayanimation = EngineHost.Prefab("laserray");
			stage.zapper1 = new Sprite();
		});
		EngineHost.AddScene(3, "stage win", null);
		EngineHost.AddScene(4, "stage fail", null);
		BubbleManager1.levelcount = levelcount;
		Application.LoadLevel(1);
		Step(2);
		return GameObject.Find("Controller").GetComponent<BubbleManager1>();
	}

	/// <summary>
	/// Concatenates level n's cells row by row, columns inner, so the string holds G.rows × G.cols
	/// entries in the same order the test reads drawn rows.
	/// </summary>
	static string Board(int n)
	{
		string rows = "";
		LevelData level = Levels.Instance.GetLevel(n);
		for (int row = 0; row < G.rows; row++)
			for (int col = 0; col < G.cols; col++)
				rows += level.data[row, col];
		return rows;
	}

	[Fact]
	public void B1_a_stage_draws_its_board_pops_for_30_a_bubble_and_an_empty_grid_wins()
	{
		BubbleManager1 stage = Stage(5);
		string drawn = "";
		for (int row = 0; row < G.rows; row++)
			drawn += Row(row);
		// With levelcount 5 the drawn board may be level 4, 5 or 6, so any of the three is
		// accepted.
		Assert.Contains(drawn, new[] { Board(4), Board(5), Board(6) });

		Board(stage, stage.ball, "---11-------");
		BubbleManager1._shooter.type = Bubble.Type.Color1;
		Tap(new Vector3(0, 100));
		// Stepping stops once the shot settles, capped at 100 steps.
		for (int i = 0; i < 100 && BubbleManager1._fired; i++)
			Step();

		Assert.Equal(0, Grid.Count);
		// Three same-colour bubbles at 30 each give 90.
		Assert.Equal(90, BubbleManager1.countme);
		Assert.Equal("90", stage.score_value.GetComponent<TextMesh>().text);
		Step(50);
		// The win scene is not loaded at once: after 50 steps scene 1 is still current, and by 70
		// steps scene 3 is.
		Assert.Equal(1, Application.loadedLevel);
		Step(20);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void B1_a_grid_reaching_the_bottom_loses()
	{
		BubbleManager1 stage = Stage(4);

		// Ten rows, each with a bubble in the first column, fill the grid to the bottom, and one
		// step loads the fail scene.
		Board(stage, stage.ball, "1", "1", "1", "1", "1", "1", "1", "1", "1", "1");
		Step();

		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void B1_the_power_flags_turn_the_shooter()
	{
		Stage(4);

		BubbleManager1.checkpower = true;
		Step();
		Assert.Equal(Bubble.Type.bomb, BubbleManager1._shooter.type);
		BubbleManager1.checkzapper = true;
		Step();
		Assert.Equal(Bubble.Type.zapper, BubbleManager1._shooter.type);
		BubbleManager1.checkvertical = true;
		Step();
		Assert.Equal(Bubble.Type.vertical, BubbleManager1._shooter.type);
		BubbleManager1.checkhorizon = true;
		Step();
		Assert.Equal(Bubble.Type.horizon, BubbleManager1._shooter.type);
		// Each flag is cleared once its type has been applied.
		Assert.False(BubbleManager1.checkpower || BubbleManager1.checkzapper || BubbleManager1.checkvertical || BubbleManager1.checkhorizon);

		// A flag already set as a bubble is made turns that bubble, also before a shooter exists.
		BubbleManager1.checkpower = true;
		pauseme.swap = true;
		Step();
		// The flag applies to the bubble made by the swap.
		Assert.Equal(Bubble.Type.bomb, BubbleManager1._next.type);
		BubbleManager1.checkzapper = true;
		Stage(4);
		// A zapper flag left set while a new stage loads still leaves a shooter.
		Assert.True(BubbleManager1._shooter);
	}

	[Fact]
	public void B1_a_swap_leaves_one_waiting_bubble()
	{
		Stage(4);
		Bubble waiting = BubbleManager1._next;
		BubbleManager1._shooter.type = Bubble.Type.Color1;

		pauseme.swap = true;
		Step();

		// Unity's bool conversion on the old waiting bubble is false, so that object was
		// destroyed.
		Assert.False(waiting);
		Assert.Equal(Bubble.Type.Color1, BubbleManager1._next.type);
	}

	[Fact]
	public void B1_the_cannon_gets_its_collider_on_stage_6_also_when_replayed()
	{
		// Running twice checks that static state left by the first load does not stop the collider
		// being added again.
		for (int run = 0; run < 2; run++)
		{
			BubbleManager1 stage = Stage(6);
			Step(40);
			Assert.NotNull(stage.cannon.GetComponent<BoxCollider>());
		}
	}
}
