// Stand-in for the Unity engine's Coroutine: a coroutine that yields it waits until it has
// finished.
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal bool done;
		internal float resume_at;
		internal int resume_frame;
		internal Coroutine waiting_for;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}
}
