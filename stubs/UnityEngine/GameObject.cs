// Stand-in for the Unity engine's GameObject, written from the callers in src/: components, tag,
// activity through the parents, and the Unity 4 shortcuts. A prefab (EngineHost.Prefab) is kept out
// of the scene: not found, not updated, only copied by Instantiate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active_self = true;
		internal bool is_prefab;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
			transform = t;
			EngineHost.Register(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active_self; }
		}

		internal bool inScene
		{
			get
			{
				Transform root = transform;
				while (root.parent != null)
					root = root.parent;
				return !destroyed && !root.gameObject.is_prefab;
			}
		}

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !active_self)
					return false;
				if (transform.parent != null)
					return transform.parent.gameObject.activeInHierarchy;
				return !is_prefab;
			}
		}

		/// <summary>
		/// Deactivating calls no OnDisable in this stub, whereas Unity calls it on each behaviour
		/// that stops being active and enabled.
		/// </summary>
		public void SetActive(bool value)
		{
			if (value == active_self)
				return;
			List<Behaviour> before = new List<Behaviour>();
			foreach (Behaviour b in GetComponentsInChildren<Behaviour>(true))
				if (b.isActiveAndEnabled)
					before.Add(b);
			active_self = value;
			if (value)
			{
				foreach (Behaviour b in GetComponentsInChildren<Behaviour>(true))
					if (b.isActiveAndEnabled && !before.Contains(b))
						EngineHost.Call(b, "OnEnable");
			}
			else
			{
				EngineHost.StopInactiveCoroutines();
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineHost.Objects())
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		/// <summary>
		/// A tag that matches nothing gives null here, even one never defined, whereas Unity throws
		/// for a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in EngineHost.Objects())
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Only OnEnable is called on a new behaviour here; Unity calls Awake before it, and this
		/// stub never calls Awake.
		/// </summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null)
					AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			EngineHost.Track(c);
			Behaviour b = c as Behaviour;
			if (b != null && b.isActiveAndEnabled)
				EngineHost.Call(b, "OnEnable");
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> found) where T : Component
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			foreach (Component c in go.components)
				if (c is T)
					found.Add((T)c);
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, includeInactive, found);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		internal override void Kill()
		{
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Kill();
			foreach (Component c in components.ToArray())
				c.Kill();
			if (transform.parent != null)
				transform.parent.children.Remove(transform);
			base.Kill();
			EngineHost.Unregister(this);
		}
	}
}
