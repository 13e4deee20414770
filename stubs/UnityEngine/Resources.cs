// Stand-in for the Unity engine: UnityEngine.Resources. Load("Text/X") reads Assets/Resources/Text/X.txt beside
// the program into a TextAsset, or gives null when there is no such file.
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".txt");
			if (!File.Exists(file)) return null;
			TextAsset asset = new TextAsset(File.ReadAllText(file));
			asset.name = Path.GetFileName(path);
			return asset;
		}
	}
}
