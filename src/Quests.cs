using System.Collections.Generic;
using System.Text;
using Steamworks;
using UnityEngine;

/// <summary>
/// The story's quest values, saved as "key: value" lines. A key never written reads 0. The file is
/// read on first use (not in a static constructor), so DebugSettings can delete it first.
/// </summary>
public class Quests
{
	private static Quests log;

	private readonly Dictionary<string, int> values = new Dictionary<string, int>();
	private string path;

	public static Quests Log
	{
		get
		{
			// A new save folder means a new log.
			if (log == null || log.path != FilePath)
			{
				log = new Quests();
				log.Load(FilePath);
			}
			return log;
		}
	}

	public static string FilePath
	{
		get
		{
			return Application.persistentDataPath + "/Quests.txt";
		}
	}

	public int this[string key]
	{
		get
		{
			int value;
			values.TryGetValue(key, out value);
			return value;
		}
		set
		{
			values[key] = value;
		}
	}

	private void Load(string filePath)
	{
		path = filePath;
		if (path.Exists())
		{
			foreach (string line in SteamExtensions.ReadAllLines(path))
			{
				int colon = line.IndexOf(':');
				if (colon > 0)
				{
					values[line.Substring(0, colon).Trim()] = int.Parse(line.Substring(colon + 1).Trim());
				}
			}
		}
		if (DebugSettings.UnlockAllLocations)
		{
			for (int i = 0; i < 15; i++)
			{
				values["Unlock" + (ELocation)i] = 100;
			}
		}
	}

	public void Save()
	{
		StringBuilder text = new StringBuilder();
		foreach (KeyValuePair<string, int> value in values)
		{
			text.Append(value.Key).Append(": ").Append(value.Value).Append('\n');
		}
		SteamExtensions.WriteAllBytes(path, Encoding.UTF8.GetBytes(text.ToString()));
	}
}
