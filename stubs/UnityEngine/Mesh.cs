// Stand-in for the Unity engine: UnityEngine.Mesh (a data holder).
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; }
		public Vector2[] uv { get; set; }
		public int[] triangles { get; set; }

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			triangles = new int[0];
		}
	}
}
