// Stand-in for the Unity engine: UnityEngine.KeyCode (the keys the game checks, with Unity's numbers).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		RightArrow = 275,
		LeftArrow = 276,
		LeftControl = 306
	}
}
