// Stand-in for the Unity engine's AddComponentMenu attribute; it has no effect here.
using System;

namespace UnityEngine
{
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
