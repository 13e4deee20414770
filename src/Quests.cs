using UnityEngine;

/// <summary>
/// The story's quest values. The file is read on first use (not in a static constructor), so
/// DebugSettings can delete it first.
/// </summary>
public class Quests : KeyValueFile
{
	private static Quests log;

	public static Quests Log
	{
		get
		{
			// A new save folder means a new log.
			if (log == null || log.path != FilePath)
			{
				log = new Quests();
				log.Load(FilePath);
				if (DebugSettings.UnlockAllLocations)
				{
					for (int i = 0; i < 15; i++)
					{
						log["Unlock" + (ELocation)i] = 100;
					}
				}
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
}
