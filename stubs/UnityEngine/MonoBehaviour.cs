// Stand-in for the Unity engine: UnityEngine.MonoBehaviour, the base of the game's scripts.
// The engine calls Awake, Start, FixedUpdate, Update and OnDestroy by reflection (see Engine).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}
	}
}
