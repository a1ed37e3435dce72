using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test boots the engine stand-in afresh, with the game's static fields back at their first
/// values, and feeds input as the host would.
/// </summary>
public abstract class GameTest
{
	protected const float frame = 1f / 60f;

	// The game's static fields as they first were, put back before each test.
	static Dictionary<FieldInfo, object> initial;

	protected GameTest()
	{
		EngineHost.Boot(null);
		if (initial == null)
		{
			initial = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(BubbleManager).Assembly.GetTypes())
				if (type.Namespace == null && !type.ContainsGenericParameters)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!field.IsLiteral)
							initial[field] = field.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> field in initial)
		{
			if (!field.Key.IsInitOnly)
				field.Key.SetValue(null, field.Value);
			else if (field.Value is IList && !(field.Value is Array))
				((IList)field.Value).Clear();
		}
		UnityEngine.Random.seed = 1;
		GameScene.Register();
	}

	protected static void Step(int frames = 1)
	{
		for (int i = 0; i < frames; i++)
			EngineHost.Step(frame);
	}

	protected static void Touch(Vector3 world, TouchPhase phase)
	{
		Touch touch = new Touch();
		touch.position = GameScene.ScreenPoint(world);
		touch.phase = phase;
		EngineHost.SetTouches(touch);
		Step();
	}

	// Touched for one frame, released the next.
	protected static void Tap(Vector3 world)
	{
		Touch(world, TouchPhase.Began);
		Touch(world, TouchPhase.Ended);
	}

	// A tap on a button, then the frames its press takes to end in a click.
	protected static void Press(string button)
	{
		Tap(GameObject.Find(button).transform.position);
		Step(30);
	}

	// Loads the level's scene and taps the level-start popup's OK once the popup's pause has settled.
	protected static BubbleManager Play(int levelcount)
	{
		BubbleManager.levelcount = levelcount;
		Application.LoadLevel(GameScene.SceneFor(levelcount));
		Step(22);
		Press("Ok");
		return GameObject.Find("Controller").GetComponent<BubbleManager>();
	}

	protected static BubbleGrid Grid
	{
		get { return GameObject.Find("Controller").GetComponent<BubbleGrid>(); }
	}

	protected static LBRect Rect(MonoBehaviour manager)
	{
		return (LBRect)manager.GetType().GetField("_boundRect", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
	}

	// Fires the shooter, as the given type, at a world point and runs frames until it has parked.
	protected static Bubble Shoot(Vector3 target, Bubble.Type type = Bubble.Type.Color8)
	{
		Bubble shot = BubbleManager._shooter;
		shot.type = type;
		Tap(target);
		for (int i = 0; i < 300 && BubbleManager._fired; i++)
			Step();
		return shot;
	}

	// Empties the board and puts bubbles where the level data would: rows of characters from row 0.
	protected static void Board(MonoBehaviour manager, GameObject ball, params string[] rows)
	{
		BubbleGrid grid = manager.GetComponent<BubbleGrid>();
		grid.Reset();
		for (int row = 0; row < rows.Length; row++)
		{
			for (int col = 0; col < rows[row].Length; col++)
			{
				if (rows[row][col] == '-')
					continue;
				GameObject go = (GameObject)UnityEngine.Object.Instantiate(ball, Misc.IndexToPosition(Rect(manager), new Index(row, col), -1f), Quaternion.identity);
				Bubble bubble = go.GetComponent<Bubble>();
				bubble.type = Bubble.CharToType(rows[row][col]);
				if (bubble.type == Bubble.Type.Color6)
					go.tag = "ring";
				grid.Set(row, col, bubble);
			}
		}
		Step();
	}

	protected static string Row(int row)
	{
		char[] line = new char[G.cols];
		for (int col = 0; col < G.cols; col++)
		{
			Bubble bubble = Grid.Get(row, col);
			line[col] = "-12345678bzhv"[bubble == null ? 0 : (int)bubble.type];
		}
		return new string(line);
	}
}
