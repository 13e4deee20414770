// Stand-in for the Unity engine: UnityEngine.Behaviour, a component that can be enabled or disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		[SerializeField]
		private bool _enabled = true;

		public bool enabled { get { return _enabled; } set { _enabled = value; } }
	}
}
