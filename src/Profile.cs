using UnityEngine;

/// <summary>
/// The player's profile (gold, wins, settings, current location). The file is read on first use,
/// like the quest log.
/// </summary>
public class Profile : KeyValueFile
{
	private static Profile variables;

	public static Profile Variables
	{
		get
		{
			if (variables == null || variables.path != FilePath)
			{
				variables = new Profile();
				if (!variables.Load(FilePath) && DebugSettings.StartRich)
				{
					variables["Gold"] = 100000;
				}
			}
			return variables;
		}
	}

	/// <summary>
	/// The name that "%p" stands for in texts.
	/// </summary>
	public static string Name
	{
		get
		{
			string name = Variables.GetString("Name");
			return name == string.Empty ? "Player" : name;
		}
	}

	public static string FilePath
	{
		get
		{
			return Application.persistentDataPath + "/Profile.txt";
		}
	}
}
