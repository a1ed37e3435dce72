/// <summary>
/// One board: data[row, col] holds the level data's character for that cell, '-' for an empty one.
/// </summary>
public class LevelData
{
	public char[,] data = new char[G.rows, G.cols];
}
