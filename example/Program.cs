using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays one level as the host would: dotnet run --project example -- LEVELCOUNT X,Y [X,Y ...]
/// Each tap is a screen point (800 x 1000 pixels, origin bottom left), touched for one frame and
/// released the next; after each, frames run for at least half a second and until the shot has
/// parked or a scene loads, and the board is printed. When the taps run out, frames run for up to
/// five seconds more, until a scene loads (the win comes 2.8 s after the target, a fail 2.2 s after
/// its cause), and the scene and the coins are printed. PlayerPrefs are saved beside the program, so a second run sees the first's.
/// </summary>
public static class Program
{
	const float frame = 1f / 60f;

	public static int Main(string[] args)
	{
		int levelcount;
		if (args.Length < 1 || !int.TryParse(args[0], out levelcount) || levelcount < 4 || levelcount > 23)
		{
			Console.Error.WriteLine("usage: LEVELCOUNT(4-23) X,Y [X,Y ...]");
			return 2;
		}
		EngineHost.Boot(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
		UnityEngine.Random.seed = 1;
		GameScene.Register();
		BubbleManager.levelcount = levelcount;
		int scene = GameScene.SceneFor(levelcount);
		Application.LoadLevel(scene);
		for (int i = 0; i < 30; i++)
			EngineHost.Step(frame);
		Console.WriteLine("levelcount " + levelcount + " in \"" + Application.loadedLevelName + "\"");
		PopUpManager popup = GameObject.Find("PopUpManager").GetComponent<PopUpManager>();
		Console.WriteLine("popup: collect " + popup.specialball1_value.GetComponent<TextMesh>().text + " of special sprite " + popup.specialball1.GetComponent<tk2dSprite>().spriteId + ", tap Ok at 400,200 to start");
		Print();
		for (int t = 1; t < args.Length && Application.loadedLevel == scene; t++)
		{
			string[] xy = args[t].Split(',');
			Vector2 point = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
			Touch touch = new Touch();
			touch.position = point;
			touch.phase = TouchPhase.Began;
			EngineHost.SetTouches(touch);
			EngineHost.Step(frame);
			touch.phase = TouchPhase.Ended;
			EngineHost.SetTouches(touch);
			EngineHost.Step(frame);
			for (int f = 0; f < 600 && (f < 30 || BubbleManager._fired) && Application.loadedLevel == scene; f++)
				EngineHost.Step(frame);
			Console.WriteLine("tap " + t + " at " + args[t] + ":");
			if (Application.loadedLevel == scene)
				Print();
		}
		for (int f = 0; f < 300 && Application.loadedLevel == scene; f++)
			EngineHost.Step(frame);
		Console.WriteLine(Application.loadedLevel == scene ? "taps done" : "scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\" loaded");
		Console.WriteLine("coins " + LockUnlockManager.Get_coin_value());
		EngineHost.Quit();
		return 0;
	}

	/// <summary>
	/// The board in the level data's characters, the specials collected, the coins and the scene.
	/// </summary>
	static void Print()
	{
		BubbleGrid grid = GameObject.Find("Controller").GetComponent<BubbleGrid>();
		for (int row = 0; row < G.rows; row++)
		{
			char[] line = new char[G.cols];
			for (int col = 0; col < G.cols; col++)
			{
				Bubble bubble = grid.Get(row, col);
				line[col] = "-12345678bzhv"[bubble == null ? 0 : (int)bubble.type];
			}
			Console.WriteLine((row % 2 == 1 ? " " : "") + new string(line));
		}
		int specials = BubbleManager.ring_ball_count + BubbleManager.shoe_ball_count + BubbleManager.brooch_ball_count + BubbleManager.crown_ball_count;
		Console.WriteLine("specials " + specials + ", coins " + LockUnlockManager.Get_coin_value() + ", scene \"" + Application.loadedLevelName + "\"");
	}
}
