// Not a Unity type: the host's side of the engine stand-in. It keeps the scene, runs one frame as
// Unity does (Start, Update, coroutines, then the frame's destruction and a pending level load),
// takes the input for the next frame, the scenes' names and builders, and saves PlayerPrefs on quit.
// An exception thrown from a script is logged and the frame goes on.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static int screenWidth = 800;
		public static int screenHeight = 1000;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> components = new List<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<int, string> scene_names = new Dictionary<int, string>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int frame;
		internal static int? pending_level;

		// Starts the engine afresh: an empty scene, clocks at 0, no input, PlayerPrefs read from the file.
		public static void Boot(string prefsPath)
		{
			foreach (GameObject go in objects.ToArray())
				go.destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			objects.Clear();
			components.Clear();
			coroutines.Clear();
			doomed.Clear();
			scene_names.Clear();
			builders.Clear();
			pending_level = null;
			frame = 0;
			Time.deltaTime = Time.time = Time.realtimeSinceStartup = 0;
			Input.touches = new Touch[0];
			Input.mouse_button = Input.mouse_button_before = false;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			PlayerPrefs.Load(prefsPath);
		}

		public static void AddScene(int index, string name, Action build)
		{
			scene_names[index] = name;
			if (build != null)
				builders[index] = build;
		}

		// A GameObject kept out of the scene, for Instantiate to copy.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.is_prefab = true;
			return go;
		}

		// The touches of the next frame only.
		public static void SetTouches(params Touch[] touches)
		{
			Input.touches = touches;
		}

		public static void SetMouse(Vector3 position, bool buttonDown)
		{
			Input.mouse_position = position;
			Input.mouse_button = buttonDown;
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
		}

		public static void Step(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.realtimeSinceStartup += deltaTime;
			foreach (MonoBehaviour b in Components<MonoBehaviour>())
			{
				if (!b.started && b.isActiveAndEnabled)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Components<MonoBehaviour>())
				if (b.started && b.isActiveAndEnabled)
					Call(b, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.waiting_for != null && !c.waiting_for.done)
					continue;
				if (c.resume_at <= Time.time && c.resume_frame <= frame)
					Advance(c);
			}
			StopInactiveCoroutines();
			foreach (KeyValuePair<Object, float> entry in doomed.ToArray())
			{
				if (entry.Value <= Time.time)
				{
					doomed.Remove(entry);
					if (entry.Key)
						entry.Key.Kill();
				}
			}
			Input.mouse_button_before = Input.mouse_button;
			Input.touches = new Touch[0];
			if (pending_level.HasValue)
				LoadPending();
		}

		static void LoadPending()
		{
			int level = pending_level.Value;
			pending_level = null;
			foreach (GameObject go in Objects())
				if (go.transform.parent == null)
					go.Kill();
			coroutines.Clear();
			doomed.Clear();
			string name;
			Application.loadedLevel = level;
			Application.loadedLevelName = scene_names.TryGetValue(level, out name) ? name : "";
			Action build;
			if (builders.TryGetValue(level, out build))
				build();
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Unregister(GameObject go)
		{
			objects.Remove(go);
		}

		internal static void Track(Component c)
		{
			components.Add(c);
		}

		internal static void Untrack(Component c)
		{
			components.Remove(c);
		}

		internal static List<GameObject> Objects()
		{
			return objects.FindAll(go => go.inScene);
		}

		internal static List<T> Components<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T && !c.destroyed && c.gameObject.inScene)
					found.Add((T)c);
			return found;
		}

		internal static Object FindObjectOfType(Type type)
		{
			foreach (Component c in Components<Component>())
				if (type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy)
					return c;
			return null;
		}

		// OnEnable for each enabled behaviour of a new copy that is active.
		internal static void Awaken(GameObject root)
		{
			foreach (Behaviour b in root.GetComponentsInChildren<Behaviour>())
				if (b.isActiveAndEnabled)
					Call(b, "OnEnable");
		}

		internal static void Call(Behaviour b, string name)
		{
			string key = b.GetType().FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = b.GetType(); method == null && t != null; t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			if (method == null)
				return;
			try
			{
				method.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
			}
		}

		static void LogException(Exception e)
		{
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		// Runs the coroutine to its next yield at once, as StartCoroutine does.
		internal static void Begin(Coroutine c)
		{
			coroutines.Add(c);
			Advance(c);
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				LogException(e);
				more = false;
			}
			if (!more)
			{
				c.done = true;
				coroutines.Remove(c);
				foreach (Coroutine waiting in coroutines.ToArray())
					if (waiting.waiting_for == c && !waiting.done)
						Advance(waiting);
				return;
			}
			object current = c.routine.Current;
			WaitForSeconds wait = current as WaitForSeconds;
			c.waiting_for = current as Coroutine;
			c.resume_at = wait == null ? 0 : Time.time + wait.seconds;
			c.resume_frame = frame + 1;
		}

		// A coroutine stops when its object is deactivated or destroyed, not when its behaviour is disabled.
		internal static void StopInactiveCoroutines()
		{
			coroutines.RemoveAll(c => c.owner.destroyed || !c.owner.gameObject.activeInHierarchy);
		}
	}
}
