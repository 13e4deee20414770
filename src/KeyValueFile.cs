using System.Collections.Generic;
using System.Text;
using Steamworks;

/// <summary>
/// Saved values as "key: value" lines. An int key never written reads 0.
/// </summary>
public class KeyValueFile
{
	private readonly Dictionary<string, string> values = new Dictionary<string, string>();
	protected string path;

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

	/// <summary>
	/// Reads the file if there is one; false when there is none yet.
	/// </summary>
	protected bool Load(string filePath)
	{
		path = filePath;
		if (!path.Exists())
		{
			return false;
		}
		foreach (string line in SteamExtensions.ReadAllLines(path))
		{
			int colon = line.IndexOf(':');
			if (colon > 0)
			{
				values[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
			}
		}
		return true;
	}

	public void Save()
	{
		StringBuilder text = new StringBuilder();
		foreach (KeyValuePair<string, string> pair in values)
		{
			text.Append(pair.Key).Append(": ").Append(pair.Value).Append('\n');
		}
		SteamExtensions.WriteAllBytes(path, Encoding.UTF8.GetBytes(text.ToString()));
	}
}
