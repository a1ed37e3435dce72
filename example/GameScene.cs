/*
 * Builds, in code, the four game play scenes the host registers, and maps levels and world points
 * onto them. Register sets the screen size and gives scenes 1 to 4 Build as their builder. Build
 * makes the camera and audio, then fills BubbleManager's fields with buttons, texts, effect
 * prefabs, clips and placeholder sprites, and wires the store and level-start popup beside it. The
 * Sprite, Button, Text, Art and Clip helpers make each piece. ScreenPoint reverses the camera's
 * mapping so a world position can be tapped.
 */
using UnityEngine;

/// <summary>
/// Builds what a game play scene holds for BubbleManager, as the scene file would: the Controller,
/// the ball prefab, cannon, compressor, HUD, power-up and pause buttons, the in-game store, a main
/// camera on which one screen pixel is one world unit (the screen's centre is the world's origin),
/// the level-start popup, an AudioManager and plain prefabs for the effects. Art and sounds are blank placeholders.
/// </summary>
public static class GameScene
{
	/// <summary>
	/// The position in this array is the scene index that Application.LoadLevel and SceneFor use.
	/// </summary>
	public static readonly string[] names =
	{
		"menu", "game play scene 1", "game play scene 2", "game play scene 3", "game play scene 4", "win", "fail"
	};

	/// <summary>
	/// The scenes of the build: 1 to 4 are built here, the others are empty.
	/// </summary>
	public static void Register()
	{
		// Set before any scene is built, because MainCamera and ScreenPoint read these sizes.
		EngineHost.screenWidth = 800;
		EngineHost.screenHeight = 1000;
		// Indices 1 to 4 get Build, and its returned manager is dropped; menu, win and fail get a
		// null builder.
		for (int i = 0; i < names.Length; i++)
			EngineHost.AddScene(i, names[i], i >= 1 && i <= 4 ? (System.Action)delegate { Build(); } : null);
	}

	/// <summary>
	/// The game play scene of a level's band: 1 for levelcount 4-8, 2 for 9-13, 3 for 14-18, 4 for 19-23.
	/// </summary>
	public static int SceneFor(int levelcount)
	{
		// Five levelcounts share a scene; 8 gives 4 / 5 + 1 = 1, and 9 gives 5 / 5 + 1 = 2.
		return (levelcount - 4) / 5 + 1;
	}

	public static Vector2 ScreenPoint(Vector3 world)
	{
		// Shifts by half the screen, since the camera centres world (0, 0); the Bomb button at
		// (-330, 450) taps at (70, 950).
		return new Vector2(world.x + EngineHost.screenWidth / 2f, world.y + EngineHost.screenHeight / 2f);
	}

	public static BubbleManager Build()
	{
		// The camera comes first, so the scene's later objects are made with it already in place.
		MainCamera();
		new GameObject("AudioManager").AddComponent<AudioManager>();

		GameObject ball = EngineHost.Prefab("ball");
		ball.AddComponent<SpriteRenderer>();
		ball.AddComponent<Bubble>();

		GameObject controller = new GameObject("Controller");
		controller.AddComponent<BubbleGrid>();
		BubbleManager game = controller.AddComponent<BubbleManager>();
		game.ball = ball;
		game.cannon = Sprite("cannon", 0, 0);
		game.compressor = new GameObject("compressor");
		game.pop_up = new GameObject("pop_up");
		game.black_shade = new GameObject("black_shade");
		game.score_value = Text("score_value");
		game.coin = Text("coin");
		game.Bomb_Value = Text("Bomb_Value");
		game.Zapper_Value = Text("Zapper_Value");
		game.Horizon_value = Text("Horizon_value");
		game.Vertical_value = Text("Vertical_value");
		game.Timer_value = Text("Timer_value");
		game.Reverse_vale = Text("Reverse_vale");
		game.specialball1_collected = Text("specialball1_collected");
		game.specialball1 = Sprite("specialball1", 0, 0);
		game.negetive_character = new GameObject("negetive_character");
		game.negetive_character.AddComponent<tk2dSpriteAnimator>();
		game.level_fail_promt = new GameObject("level_fail_promt");
		game.level_fail_promt.AddComponent<Animation>();
		game.destination = new GameObject("destination");
		// The top-bar buttons sit at y 450, 50 units below the top edge at 500, and are spaced 100
		// units apart.
		game.bomb_pos = Button("Bomb", -330, 450, null);
		game.horizon_pos = Button("horizontal", -130, 450, null);
		game.vertical_pos = Button("vertical", -30, 450, null);
		game.timer_pos = Button("timer", 70, 450, null);
		game.reverse_pos = Button("reverse", 170, 450, null);
		// The zapper and Pause buttons are made but not kept on the manager.
		Button("zapper", -230, 450, null);
		Button("Pause", 330, 450, null);

		game.pause_screen = new GameObject("pause_screen");
		// These three are children of pause_screen and sit near the bottom edge at -500.
		Button("Resume", -200, -440, game.pause_screen);
		Button("Menu", 0, -440, game.pause_screen);
		Button("Store", 200, -440, game.pause_screen);
		Camera_OnOff store = new GameObject("Camera_OnOff").AddComponent<Camera_OnOff>();
		store.store_screen = new GameObject("store_screen");
		Button("Store_game_More", -200, -490, store.store_screen);
		Button("Store_Back_from_game", 200, -490, store.store_screen);
		// The store and coin screens start hidden; Camera_OnOff's flags show and hide them.
		store.store_screen.SetActive(false);
		store.coin_screen = new GameObject("coin_screen");
		Button("Coin_game_back", 0, -490, store.coin_screen);
		store.coin_screen.SetActive(false);

		PopUpManager popup = new GameObject("PopUpManager").AddComponent<PopUpManager>();
		popup.PopUp_Screen = new GameObject("PopUp_Screen");
		Button("Ok", 0, -300, popup.PopUp_Screen);
		// The popup and the manager share one negetive_character object.
		popup.negetive_character = game.negetive_character;
		popup.specialball1 = Sprite("popup_specialball1", 0, -200);
		popup.specialball1.transform.parent = popup.PopUp_Screen.transform;
		popup.specialball1_value = Text("popup_specialball1_value");
		popup.specialball1_value.transform.parent = popup.PopUp_Screen.transform;

		game.blast = EngineHost.Prefab("blast");
		game.horizonpower = EngineHost.Prefab("horizon");
		game.verticalpower = EngineHost.Prefab("vertical");
		game.star_anim = EngineHost.Prefab("star");
		// The star effect carries a ParticleSystem on a child object.
		new GameObject("particles").AddComponent<ParticleSystem>().transform.parent = game.star_anim.transform;
		game.after_star_anim = EngineHost.Prefab("after_star");
		game.level_win_anim = EngineHost.Prefab("level_win");
		game.level_win_final_anim = EngineHost.Prefab("level_win_final");
		game.special_ball_collect_anim = EngineHost.Prefab("special_ball_collect");
		game.special_ball_collect_afteranim = EngineHost.Prefab("special_ball_collect_after");
		game.power_up_anim = EngineHost.Prefab("power_up");
		game.bubble_point_anim = EngineHost.Prefab("Bubble_point");

		game.launchClip = Clip("launch");
		game.reboundClip = Clip("rebound");
		game.stickClip = Clip("stick");
		game.destroyGroupClip = Clip("destroyGroup");
		game.bombClip = Clip("bomb");
		game.horizonClip = Clip("horizon");
		game.verticalClip = Clip("vertical");

		// The array element at index i is named "ball" + (i + 1), so ball1 to ball21 follow the
		// manager's numbering.
		Sprite[] balls = new Sprite[21];
		for (int i = 0; i < balls.Length; i++)
			balls[i] = Art("ball" + (i + 1));
		game.ball1 = balls[0]; game.ball2 = balls[1]; game.ball3 = balls[2]; game.ball4 = balls[3]; game.ball5 = balls[4];
		game.ball6 = balls[5]; game.ball7 = balls[6]; game.ball8 = balls[7]; game.ball9 = balls[8]; game.ball10 = balls[9];
		game.ball11 = balls[10]; game.ball12 = balls[11]; game.ball13 = balls[12]; game.ball14 = balls[13]; game.ball15 = balls[14];
		game.ball16 = balls[15]; game.ball17 = balls[16]; game.ball18 = balls[17]; game.ball19 = balls[18]; game.ball20 = balls[19];
		game.ball21 = balls[20];
		game._bubble_6 = Art("specialball1");
		game._bubble_8 = Art("specialball02");
		game._bubble_9 = Art("bomb");
		game._bubble_10 = Art("horizontal");
		game._bubble_11 = Art("vertical");
		game.zapper1 = Art("zapper1"); game.zapper2 = Art("zapper2"); game.zapper3 = Art("zapper3"); game.zapper4 = Art("zapper4");
		game.zapper5 = Art("zapper5"); game.zapper6 = Art("zapper6"); game.zapper7 = Art("zapper7"); game.zapper8 = Art("zapper8");
		return game;
	}

	/// <summary>
	/// The main camera, on which one screen pixel is one world unit.
	/// </summary>
	public static void MainCamera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		// orthographicSize is half the view's height, so 500 makes the 1000 pixels of the screen
		// span 1000 world units.
		camera.AddComponent<Camera>().orthographicSize = EngineHost.screenHeight / 2f;
		// At z -100 the camera sits in front of the sprites, which Sprite places at z 0.
		camera.transform.position = new Vector3(0, 0, -100);
	}

	/// <summary>
	/// A tk2d button as the scenes hold them: its sprite, a box collider and a tk2dButton aimed at itself.
	/// </summary>
	public static GameObject Button(string name, float x, float y, GameObject parent, int spriteId = 0)
	{
		GameObject button = Sprite(name, x, y, spriteId);
		// A box of 80 by 40 units around the sprite's centre. Its depth of 0.2 lets a ray along z
		// pass through it.
		button.AddComponent<BoxCollider>().size = new Vector3(80, 40, 0.2f);
		// The button aims at its own object.
		button.AddComponent<tk2dButton>().targetObject = button;
		// With a null parent the button stays at the top level of the scene.
		if (parent != null)
			button.transform.parent = parent.transform;
		return button;
	}

	public static GameObject Sprite(string name, float x, float y, int spriteId = 0)
	{
		GameObject sprite = new GameObject(name);
		// spriteId picks the tk2d sprite; Button passes its own, 0 unless given.
		sprite.AddComponent<tk2dSprite>().spriteId = spriteId;
		sprite.AddComponent<SpriteRenderer>();
		sprite.transform.position = new Vector3(x, y, 0);
		return sprite;
	}

	static GameObject Text(string name)
	{
		GameObject text = new GameObject(name);
		// Only the TextMesh is added, with no position, so the manager fills in its text.
		text.AddComponent<TextMesh>();
		return text;
	}

	static Sprite Art(string name)
	{
		// A blank sprite, distinguished only by its name.
		Sprite art = new Sprite();
		art.name = name;
		return art;
	}

	static AudioClip Clip(string name)
	{
		// A silent clip, named after the sound it stands for.
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}
}
