// Stand-in for the Unity engine's MonoBehaviour, written from the callers in src/: coroutines
// (started at once, run on by EngineHost each frame) and print. The engine calls OnEnable, Start and
// Update by name, public or private.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine(this, routine);
			EngineHost.Begin(coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object[] args = method.GetParameters().Length == 0 ? new object[0] : new object[] { value };
			return StartCoroutine((IEnumerator)method.Invoke(this, args));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
