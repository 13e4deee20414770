// Stand-in for the Unity engine: UnityEngine.MeshRenderer (a data holder).
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
