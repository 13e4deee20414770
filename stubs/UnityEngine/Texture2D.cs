// Stand-in for the Unity engine: UnityEngine.Texture2D (a data holder).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
