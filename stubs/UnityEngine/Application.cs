// Stand-in for the Unity engine: UnityEngine.Application. Scenes are built by the host (see Engine.LoadPending).
using System.IO;

namespace UnityEngine
{
	public sealed class Application
	{
		internal static string level = "";
		internal static string dataPath = Path.Combine(Directory.GetCurrentDirectory(), "save");
		internal static string pendingLevel;
		internal static bool quit;

		public static string loadedLevelName { get { return level; } }
		public static string persistentDataPath { get { return dataPath; } }
		public static bool isEditor { get { return false; } }

		public static void Quit()
		{
			quit = true;
		}

		// At the end of this frame: destroys every object not kept with DontDestroyOnLoad, then builds the scene.
		public static void LoadLevel(string name)
		{
			pendingLevel = name;
		}
	}
}
