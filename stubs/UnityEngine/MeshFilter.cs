// Stand-in for the Unity engine: UnityEngine.MeshFilter (a data holder).
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		[SerializeField]
		private Mesh _mesh;

		public Mesh sharedMesh { get { return _mesh; } set { _mesh = value; } }
	}
}
