// Stand-in for the Unity engine: UnityEngine.AnimationState (a data holder).
namespace UnityEngine
{
	public sealed class AnimationState
	{
		internal readonly string name;

		internal AnimationState(string name)
		{
			this.name = name;
		}
	}
}
