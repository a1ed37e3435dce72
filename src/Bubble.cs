using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One bubble: its type decides what it matches and, for the power-ups, what it clears on landing.
/// </summary>
public class Bubble : MonoBehaviour
{
	public enum Type
	{
		None,
		Color1,
		Color2,
		Color3,
		Color4,
		Color5,
		Color6,
		Color7,
		Color8,
		bomb,
		zapper,
		horizon,
		vertical
	}

	public Type type;

	/// <summary>
	/// Level data: '1' to '8' are Color1 to Color8; anything else is None.
	/// </summary>
	public static Type CharToType(char c)
	{
		if (c >= '1' && c <= '8')
		{
			return Type.Color1 + (c - '1');
		}
		return Type.None;
	}

	/// <summary>
	/// One of the list's types at random, None for an empty list.
	/// </summary>
	public static Type GetRandomColorFromList(List<Type> types)
	{
		if (types.Count == 0)
		{
			return Type.None;
		}
		return types[Random.Range(0, types.Count)];
	}
}
