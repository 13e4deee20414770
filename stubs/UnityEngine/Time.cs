// Stand-in for the Unity engine: UnityEngine.Time, simulated: each frame lasts 1/50 s of real time, so a run
// gives the same result every time.
namespace UnityEngine
{
	public sealed class Time
	{
		internal const float FrameTime = 0.02f;
		internal static double now;
		internal static double real;
		internal static bool inFixedUpdate;
		private static float _timeScale = 1;

		// Inside FixedUpdate this is the fixed step, as in Unity.
		public static float deltaTime { get { return inFixedUpdate ? FrameTime : FrameTime * _timeScale; } }
		public static float time { get { return (float)now; } }
		public static float realtimeSinceStartup { get { return (float)real; } }
		public static float timeScale { get { return _timeScale; } set { _timeScale = value; } }
	}
}
