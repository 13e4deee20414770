using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Loads keyed text from Resources/Text files on first use and keeps them cached.
/// </summary>
public class Fetcher : MonoBehaviour
{
	private Dictionary<string, Dictionary<string, string>> collection;
	
	private static Fetcher instance;
	
	public static bool IsInitialized
	{
		get
		{
			return instance != null;
		}
	}
	
	public static Fetcher Text
	{
		get
		{
			return instance;
		}
	}
	
	private void Awake()
	{
		if (IsInitialized)
		{
			throw new Exception("You can't have two text fetchers in the scene!");
		}
		instance = this;
	}
	
	/// <summary>
	/// Each line reads "key: value", split at the first colon. Lines starting with "//", blank
	/// lines and lines whose colon is at position 0 are skipped or logged. A repeated key throws
	/// from Dictionary.Add.
	/// </summary>
	private void Fill(Dictionary<string, string> dic, string text)
	{
		int num = 0;
		string[] array = text.Split('\n');
		foreach (string text2 in array)
		{
			num++;
			string text3 = text2.Trim();
			if (text3.StartsWith("//") || text3.Length == 0)
			{
				continue;
			}
			int num2 = text3.IndexOf(':');
			// num counts every line, including skipped ones, so it gives the 1-based line number
			// in the file.
			if (num2 > 0)
			{
				string key = text3.Substring(0, num2).Trim();
				string value = text3.Substring(num2 + 1, text3.Length - num2 - 1).Trim();
				dic.Add(key, value);
			}
			else
			{
				Debug.LogError(string.Format("Could not find ':' for this variable: [\"{0}\":{1}]", text3, num));
			}
		}
	}
	
	public string this[string textID]
	{
		get
		{
			if (collection == null)
			{
				collection = new Dictionary<string, Dictionary<string, string>>();
			}
			// The id must contain exactly one underscore: "Menu_Title" loads file Menu and key
			// Title. A key with an underscore of its own cannot be reached.
			string[] array = textID.Split('_');
			if (array.Length != 2)
			{
				throw new Exception(textID + " doesn't should follow the correct structure: file_NameOfText");
			}
			string text = array[0];
			string text2 = array[1];
			Dictionary<string, string> value = null;
			foreach (KeyValuePair<string, Dictionary<string, string>> item in collection)
			{
				if (item.Key == text)
				{
					value = item.Value;
					break;
				}
			}
			if (value == null)
			{
				TextAsset textAsset = Resources.Load("Text/" + text) as TextAsset;
				if (textAsset == null)
				{
					Debug.LogWarning("Could not find textfile with name: " + text + " in Resources/Text/");
					// A missing file is not cached, so each lookup tries to load it again.
					return textID + " NOT FOUND!";
				}
				value = new Dictionary<string, string>();
				Fill(value, textAsset.text);
				collection.Add(text, value);
			}
			foreach (KeyValuePair<string, string> item2 in value)
			{
				if (item2.Key == text2)
				{
					string value2 = item2.Value;
					// %p is replaced by the profile name on every lookup, never in the cached
					// text.
					value2 = value2.Replace("%p", Profile.Name);
					return value2;
				}
			}
			Debug.LogError(textID + " NOT FOUND!");
			return "NOT FOUND";
		}
	}
	
	/// <summary>
	/// Replaces {name} with values from vars. Unknown names keep their braces. An unclosed "{" at
	/// the end is given back as written, and a "{" inside an open brace restarts the name, so
	/// "{a{b}" gives "{a" followed by b's value.
	/// </summary>
	public string Fetch(string textID, Dictionary<string, string> vars = null)
	{
		string text = this[textID];
		if (vars != null)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string text2 = string.Empty;
			bool flag = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (!flag)
				{
					if (c == '{')
					{
						stringBuilder.Append(text2);
						text2 = string.Empty;
						flag = true;
						continue;
					}
				}
				else if (c == '}')
				{
					string value;
					if (vars.TryGetValue(text2, out value))
					{
						stringBuilder.Append(value);
					}
					else
					{
						stringBuilder.Append('{');
						stringBuilder.Append(text2);
						stringBuilder.Append('}');
					}
					text2 = string.Empty;
					flag = false;
					continue;
				}
				else if (c == '{')
				{
					stringBuilder.Append('{');
					stringBuilder.Append(text2);
					text2 = string.Empty;
					continue;
				}
				text2 += c;
			}
			if (flag)
			{
				stringBuilder.Append('{');
			}
			stringBuilder.Append(text2);
			text = stringBuilder.ToString();
		}
		return text;
	}
}
