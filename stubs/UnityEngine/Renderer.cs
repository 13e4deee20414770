// Stand-in for the Unity engine: UnityEngine.Renderer, a data holder (nothing is drawn).
namespace UnityEngine
{
	public class Renderer : Component
	{
		[SerializeField]
		private bool _enabled = true;
		[SerializeField]
		private Material _material;
		private bool instanced;

		public bool enabled { get { return _enabled; } set { _enabled = value; } }

		public Material sharedMaterial { get { return _material; } set { _material = value; instanced = false; } }

		// As in Unity, the first read gives this renderer its own copy of the shared material.
		public Material material
		{
			get
			{
				if (!instanced && _material != null)
				{
					_material = new Material(_material);
					_material.name += " (Instance)";
				}
				instanced = true;
				return _material;
			}
			set { _material = value; instanced = true; }
		}
	}
}
