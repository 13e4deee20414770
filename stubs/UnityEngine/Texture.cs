// Stand-in for the Unity engine: UnityEngine.Texture (a data holder).
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
