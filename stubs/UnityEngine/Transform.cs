// Stand-in for the Unity engine's Transform, written from the callers in src/. Under a parent the
// position is the parent's position plus localPosition (no parent rotation or scale is applied).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Vector3 local_position;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parent_transform;

		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition
		{
			get { return local_position; }
			set { local_position = value; }
		}

		public Vector3 position
		{
			get { return parent_transform == null ? local_position : parent_transform.position + local_position; }
			set { local_position = parent_transform == null ? value : value - parent_transform.position; }
		}

		// Setting the parent keeps the world position, as Unity does.
		public Transform parent
		{
			get { return parent_transform; }
			set
			{
				Vector3 world = position;
				if (parent_transform != null)
					parent_transform.children.Remove(this);
				parent_transform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + translation;
		}

		internal override void Kill()
		{
			destroyed = true;
		}
	}
}
