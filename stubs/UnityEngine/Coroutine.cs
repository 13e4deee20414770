// Stand-in for the Unity engine: UnityEngine.Coroutine, a running enumerator of a script (see Engine).
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal int resumeFrame;
		internal Coroutine waitFor;
	}
}
