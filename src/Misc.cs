using UnityEngine;

/// <summary>
/// Hexagonal grid geometry. Row 0 hangs from rect.top, rows are sqrt(3) * radius apart and odd rows
/// are shifted right by one radius.
/// </summary>
public static class Misc
{
	public static Vector3 IndexToPosition(LBRect rect, Index index, float z = 0.0f)
	{
		float x = rect.left + G.radius + index.col * 2 * G.radius + ((index.row & 1) == 1 ? G.radius : 0);
		float y = rect.top - G.radius - index.row * Mathf.Sqrt(3) * G.radius;
		return new Vector3(x, y, z);
	}

	/// <summary>
	/// The nearest cell. The row is not limited to the grid, so a position below the last row gives
	/// a row past it; the walls keep the column inside.
	/// </summary>
	public static Index PositionToIndex(LBRect rect, Vector3 position)
	{
		float rowStep = Mathf.Sqrt(3) * G.radius;
		int upper = (int)System.Math.Floor((rect.top - G.radius - position.y) / rowStep);
		Index best = new Index(upper, 0);
		float bestDistance = float.MaxValue;
		for (int row = upper; row <= upper + 1; row++)
		{
			float shift = (row & 1) == 1 ? G.radius : 0;
			int col = (int)System.Math.Round((position.x - rect.left - G.radius - shift) / (2 * G.radius));
			col = System.Math.Max(0, System.Math.Min(G.cols - 1, col));
			Vector3 centre = IndexToPosition(rect, new Index(row, col));
			float dx = centre.x - position.x;
			float dy = centre.y - position.y;
			if (dx * dx + dy * dy < bestDistance)
			{
				bestDistance = dx * dx + dy * dy;
				best = new Index(row, col);
			}
		}
		return best;
	}

	/// <summary>
	/// The six cells around index, some of them possibly outside the grid.
	/// </summary>
	public static Index[] GetNeighbours(Index index)
	{
		int r = index.row;
		int c = index.col;
		// Odd rows sit half a cell right, so their diagonal neighbours are at c and c + 1.
		int d = (r & 1) == 1 ? 0 : -1;
		return new Index[]
		{
			new Index(r, c - 1), new Index(r, c + 1),
			new Index(r - 1, c + d), new Index(r - 1, c + d + 1),
			new Index(r + 1, c + d), new Index(r + 1, c + d + 1)
		};
	}

	/// <summary>
	/// At the right edge: the neighbours to the left and straight above and below.
	/// </summary>
	public static Index[] GetLeftUpObj(Index index)
	{
		return Pick(index, n => n.col <= index.col);
	}

	/// <summary>
	/// At the left edge: the neighbours to the right and straight above and below.
	/// </summary>
	public static Index[] GetRightUpObj(Index index)
	{
		return Pick(index, n => n.col >= index.col);
	}

	/// <summary>
	/// The top row's left corner: the neighbours at its right and below.
	/// </summary>
	public static Index[] GetTopLeftObj(Index index)
	{
		return Pick(index, n => n.row >= 0 && n.col >= 0);
	}

	/// <summary>
	/// The top row's right corner: the neighbours at its left and below.
	/// </summary>
	public static Index[] GetTopRightObj(Index index)
	{
		return Pick(index, n => n.row >= 0 && n.col < G.cols);
	}

	/// <summary>
	/// The top row away from the corners: the neighbours beside and below.
	/// </summary>
	public static Index[] GetTopObj(Index index)
	{
		return Pick(index, n => n.row >= 0);
	}

	static Index[] Pick(Index index, System.Predicate<Index> keep)
	{
		return System.Array.FindAll(GetNeighbours(index), keep);
	}

	public static void MoveBy(this Transform transform, float dx, float dy, float dz)
	{
		transform.position = transform.position + new Vector3(dx, dy, dz);
	}
}
