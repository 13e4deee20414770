/*
 * Thin wrappers over System.IO for save files: existence checks and deletion as string extension
 * methods, plus whole-file reads and writes.
 */
using System.IO;

namespace Steamworks
{
	/// <summary>
	/// Save-file access for the game, on the local disk.
	/// </summary>
	public static class SteamExtensions
	{
		public static bool Exists(this string path)
		{
			return File.Exists(path);
		}

		public static void Delete(this string path)
		{
			File.Delete(path);
		}

		public static string[] ReadAllLines(string path)
		{
			return File.ReadAllLines(path);
		}

		public static byte[] ReadAllBytes(string path)
		{
			return File.ReadAllBytes(path);
		}

		public static void WriteAllBytes(string path, byte[] bytes)
		{
			// Creating the parent folder first lets the first save succeed before the folder
			// exists. CreateDirectory does nothing when the folder is already there.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, bytes);
		}
	}
}
