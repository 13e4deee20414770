// Stand-in for the Unity engine: UnityEngine.Debug, printing one line per call to the console.
namespace UnityEngine
{
	public sealed class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("" + message);
		}

		public static void LogWarning(object message)
		{
			Engine.Print("warning: " + message);
		}

		public static void LogError(object message)
		{
			Engine.Print("error: " + message);
		}
	}
}
