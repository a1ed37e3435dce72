using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The G.rows x G.cols cells of the board, on the Controller beside the bubble manager. A destroyed
/// bubble counts as an empty cell.
/// </summary>
public class BubbleGrid : MonoBehaviour
{
	Bubble[,] _cells = new Bubble[G.rows, G.cols];

	/// <summary>
	/// Destroys every bubble and empties the cells.
	/// </summary>
	public void Reset()
	{
		foreach (Bubble bubble in GetAllBubbleGrid())
		{
			Destroy(bubble.gameObject);
		}
		_cells = new Bubble[G.rows, G.cols];
	}

	public void Set(int row, int col, Bubble bubble)
	{
		_cells[row, col] = bubble;
	}

	public void Set(Index index, Bubble bubble)
	{
		Set(index.row, index.col, bubble);
	}

	/// <summary>
	/// Null for an empty cell and outside the grid.
	/// </summary>
	public Bubble Get(int row, int col)
	{
		if (row < 0 || row >= G.rows || col < 0 || col >= G.cols || _cells[row, col] == null)
		{
			return null;
		}
		return _cells[row, col];
	}

	public Bubble Get(Index index)
	{
		return Get(index.row, index.col);
	}

	/// <summary>
	/// Empties the cell without destroying the bubble: the caller's fall effect does that.
	/// </summary>
	public void Remove(Index index)
	{
		_cells[index.row, index.col] = null;
	}

	public int Count
	{
		get { return GetAllBubbleGrid().Count; }
	}

	/// <summary>
	/// The lowest occupied row, -1 when the grid is empty.
	/// </summary>
	public int MaxRow
	{
		get
		{
			for (int row = G.rows - 1; row >= 0; row--)
			{
				for (int col = 0; col < G.cols; col++)
				{
					if (Get(row, col) != null)
					{
						return row;
					}
				}
			}
			return -1;
		}
	}

	/// <summary>
	/// Moves each bubble to its cell's position under the moved rect.
	/// </summary>
	public void Recalculate(LBRect rect)
	{
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				Bubble bubble = Get(row, col);
				if (bubble != null)
				{
					bubble.transform.position = Misc.IndexToPosition(rect, new Index(row, col), bubble.transform.position.z);
				}
			}
		}
	}

	public List<Bubble> GetAllBubbleGrid()
	{
		return Where(delegate(int row, int col) { return true; });
	}

	public List<Bubble.Type> GetAllUniqueTypes()
	{
		List<Bubble.Type> types = new List<Bubble.Type>();
		foreach (Bubble bubble in GetAllBubbleGrid())
		{
			if (!types.Contains(bubble.type))
			{
				types.Add(bubble.type);
			}
		}
		return types;
	}

	public List<Bubble> GetSameObj(Bubble.Type type)
	{
		return GetAllBubbleGrid().FindAll(delegate(Bubble bubble) { return bubble.type == type; });
	}

	/// <summary>
	/// The other bubbles of the row, not the one at index.
	/// </summary>
	public List<Bubble> GetRowElements(Index index)
	{
		return Where(delegate(int row, int col) { return row == index.row && col != index.col; });
	}

	/// <summary>
	/// The other bubbles of the column, not the one at index.
	/// </summary>
	public List<Bubble> GetColomElements(Index index)
	{
		return Where(delegate(int row, int col) { return col == index.col && row != index.row; });
	}

	List<Bubble> Where(System.Func<int, int, bool> cell)
	{
		List<Bubble> found = new List<Bubble>();
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				if (Get(row, col) != null && cell(row, col))
				{
					found.Add(_cells[row, col]);
				}
			}
		}
		return found;
	}
}
