// Stand-in for the Unity engine's Behaviour: a component that can be enabled. Turning it on while
// its object is active calls OnEnable; Start and Update only run while it is enabled; OnDestroy is
// called as it or its object is destroyed, a level load included.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool is_enabled = true;
		internal bool started;

		public bool enabled
		{
			get { return is_enabled; }
			set
			{
				if (value == is_enabled)
					return;
				is_enabled = value;
				if (value && gameObject != null && gameObject.activeInHierarchy)
					EngineHost.Call(this, "OnEnable");
			}
		}

		public bool isActiveAndEnabled
		{
			get { return is_enabled && !destroyed && gameObject.activeInHierarchy; }
		}

		internal override void Kill()
		{
			EngineHost.Call(this, "OnDestroy");
			base.Kill();
		}
	}
}
