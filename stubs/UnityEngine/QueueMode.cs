// Stand-in for the Unity engine: UnityEngine.QueueMode.
namespace UnityEngine
{
	public enum QueueMode
	{
		CompleteOthers = 0,
		PlayNow = 4
	}
}
