using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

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
	
	private void Fill(Dictionary<string, string> dic, string text)
	{
		int lineNumber = 0;
		string[] lines = text.Split('\n');
		foreach (string rawLine in lines)
		{
			lineNumber++;
			string line = rawLine.Trim();
			if (line.StartsWith("//") || line.Length == 0)
			{
				continue;
			}
			int colon = line.IndexOf(':');
			// lineNumber counts every line, including skipped ones, so it gives the 1-based line number
			// in the file.
			if (colon > 0)
			{
				// The key ends at the first colon, so values may contain colons: "Title: A: B"
				// gives key "Title", value "A: B". Dictionary.Add throws on a repeated key, so
				// each key may appear only once per file.
				string key = line.Substring(0, colon).Trim();
				string value = line.Substring(colon + 1, line.Length - colon - 1).Trim();
				dic.Add(key, value);
			}
			else
			{
				Debug.LogError(string.Format("Could not find ':' for this variable: [\"{0}\":{1}]", line, lineNumber));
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
			// Exactly one underscore is allowed: "menu_Start" gives file "menu" and key "Start",
			// while "a_b_c" throws.
			string[] parts = textID.Split('_');
			if (parts.Length != 2)
			{
				throw new Exception(textID + " doesn't should follow the correct structure: file_NameOfText");
			}
			string file = parts[0];
			string key = parts[1];
			Dictionary<string, string> texts = null;
			foreach (KeyValuePair<string, Dictionary<string, string>> item in collection)
			{
				if (item.Key == file)
				{
					texts = item.Value;
					break;
				}
			}
			if (texts == null)
			{
				TextAsset textAsset = Resources.Load("Text/" + file) as TextAsset;
				// A missing file is not cached, so each later request for it loads again and warns
				// again.
				if (textAsset == null)
				{
					Debug.LogWarning("Could not find textfile with name: " + file + " in Resources/Text/");
					return textID + " NOT FOUND!";
				}
				texts = new Dictionary<string, string>();
				Fill(texts, textAsset.text);
				collection.Add(file, texts);
			}
			foreach (KeyValuePair<string, string> entry in texts)
			{
				if (entry.Key == key)
				{
					// Every %p in the stored text is replaced by the current Profile.Name.
					return entry.Value.Replace("%p", Profile.Name);
				}
			}
			Debug.LogError(textID + " NOT FOUND!");
			return "NOT FOUND";
		}
	}
	
	public string Fetch(string textID, Dictionary<string, string> vars = null)
	{
		string text = this[textID];
		if (vars != null)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string pending = string.Empty;
			bool inBraces = false;
			// pending holds the text since the last brace. Example with vars {name: Ann}: "Hi
			// {name}, {x}" becomes "Hi Ann, {x}", because unknown names are written back with
			// their braces. A "{" inside braces flushes "{" plus pending and starts a new name,
			// and an unclosed "{abc" is emitted as typed.
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (!inBraces)
				{
					if (c == '{')
					{
						stringBuilder.Append(pending);
						pending = string.Empty;
						inBraces = true;
						continue;
					}
				}
				else if (c == '}')
				{
					string value;
					if (vars.TryGetValue(pending, out value))
					{
						stringBuilder.Append(value);
					}
					else
					{
						stringBuilder.Append('{');
						stringBuilder.Append(pending);
						stringBuilder.Append('}');
					}
					pending = string.Empty;
					inBraces = false;
					continue;
				}
				else if (c == '{')
				{
					stringBuilder.Append('{');
					stringBuilder.Append(pending);
					pending = string.Empty;
					continue;
				}
				pending += c;
			}
			if (inBraces)
			{
				stringBuilder.Append('{');
			}
			stringBuilder.Append(pending);
			text = stringBuilder.ToString();
		}
		return text;
	}
}
