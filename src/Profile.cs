using System.Collections.Generic;
using System.Text;
using Steamworks;
using UnityEngine;

/// <summary>
/// The player's profile (gold, wins, settings, current location), saved as "key: value" lines. An
/// int key never written reads 0. The file is read on first use, like the quest log.
/// </summary>
public class Profile
{
	private static Profile variables;

	private readonly Dictionary<string, string> values = new Dictionary<string, string>();
	private string path;

	public static Profile Variables
	{
		get
		{
			if (variables == null || variables.path != FilePath)
			{
				variables = new Profile();
				variables.Load(FilePath);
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

	public int this[string key]
	{
		get
		{
			int value;
			int.TryParse(GetString(key), out value);
			return value;
		}
		set
		{
			values[key] = value.ToString();
		}
	}

	public string GetString(string key)
	{
		string value;
		return values.TryGetValue(key, out value) ? value : string.Empty;
	}

	public void SetString(string key, string value)
	{
		values[key] = value;
	}

	private void Load(string filePath)
	{
		path = filePath;
		if (!path.Exists())
		{
			if (DebugSettings.StartRich)
			{
				this["Gold"] = 100000;
			}
			return;
		}
		foreach (string line in SteamExtensions.ReadAllLines(path))
		{
			int colon = line.IndexOf(':');
			if (colon > 0)
			{
				values[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
			}
		}
	}

	public void Save()
	{
		StringBuilder text = new StringBuilder();
		foreach (KeyValuePair<string, string> value in values)
		{
			text.Append(value.Key).Append(": ").Append(value.Value).Append('\n');
		}
		SteamExtensions.WriteAllBytes(path, Encoding.UTF8.GetBytes(text.ToString()));
	}
}
