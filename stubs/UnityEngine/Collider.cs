// Stand-in for the Unity engine: UnityEngine.Collider.
namespace UnityEngine
{
	public class Collider : Component
	{
		[SerializeField]
		private bool _enabled = true;

		public bool enabled { get { return _enabled; } set { _enabled = value; } }
	}
}
