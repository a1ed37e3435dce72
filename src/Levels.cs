using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The boards of Resources/levels.txt: each board is G.rows lines of G.cols characters, and blank
/// lines between boards are skipped.
/// </summary>
public class Levels : Singleton<Levels>
{
	public int current;

	List<LevelData> _levels = new List<LevelData>();

	public void Load()
	{
		_levels.Clear();
		TextAsset asset = (TextAsset)Resources.Load("levels");
		int row = 0;
		foreach (string raw in asset.text.Split('\n'))
		{
			string line = raw.Trim();
			if (line.Length == 0)
			{
				continue;
			}
			if (row == 0)
			{
				_levels.Add(new LevelData());
			}
			for (int col = 0; col < G.cols; col++)
			{
				_levels[_levels.Count - 1].data[row, col] = col < line.Length ? line[col] : '-';
			}
			row = (row + 1) % G.rows;
		}
	}

	/// <summary>
	/// Null past the last board.
	/// </summary>
	public LevelData GetLevel(int n)
	{
		if (n < 0 || n >= _levels.Count)
		{
			return null;
		}
		return _levels[n];
	}
}
