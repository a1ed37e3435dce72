// Stand-in for the Unity engine's UnityEngine.Object, which cannot be had here. Written from the
// callers in src/: a destroyed object compares equal to null and tests false, and destruction
// takes effect at the end of the frame (EngineHost runs it).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string object_name = "";

		public virtual string name
		{
			get { return object_name; }
			set { object_name = value; }
		}

		/// <summary>
		/// Anything but a GameObject throws here, whereas Unity also copies a Component or other
		/// Object passed as the original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject;
			if (source == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, null, map);
			foreach (Object clone in map.Values)
				if (clone is Component && !(clone is Transform))
					Remap(clone, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			EngineHost.Awaken(copy);
			return copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active_self = source.activeSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.local_position = source.transform.local_position;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			if (parent != null)
				copy.transform.parent = parent;
			foreach (Component component in source.components)
			{
				if (component is Transform)
					continue;
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				Behaviour behaviour = clone as Behaviour;
				if (behaviour != null)
					behaviour.started = false;
				copy.components.Add(clone);
				EngineHost.Track(clone);
				map[component] = clone;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		// References inside the copied hierarchy point at the copies, as Unity does.
		static void Remap(Object clone, Dictionary<Object, Object> map)
		{
			for (Type type = clone.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Object value = field.GetValue(clone) as Object;
					Object mapped;
					if (!ReferenceEquals(value, null) && map.TryGetValue(value, out mapped))
						field.SetValue(clone, mapped);
				}
			}
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj)
				EngineHost.ScheduleDestroy(obj, t);
		}

		public static Object FindObjectOfType(Type type)
		{
			return EngineHost.FindObjectOfType(type);
		}

		internal virtual void Kill()
		{
			destroyed = true;
		}

		static bool IsNull(Object obj)
		{
			return ReferenceEquals(obj, null) || obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return !IsNull(obj);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Gives the bare name, whereas Unity appends the type in parentheses.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}
}
