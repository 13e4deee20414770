using System.Collections.Generic;
using System.Text;
using Steamworks;
using UnityEngine;

/// <summary>
/// The player's card collection, saved as "id: amount" lines. A new save starts with the starter
/// cards, or with every card when DebugSettings asks for a complete library.
/// </summary>
public static class Library
{
	public class Entry
	{
		public int ID;
		public int Amount;

		public Entry(int id, int amount)
		{
			ID = id;
			Amount = amount;
		}
	}

	// Starter collection, one id per copy: three copies each of ten commons (attack, defend, heal
	// and neutral), 30 cards, enough for one legal deck.
	private static readonly int[] starter = new int[] { 3, 3, 3, 7, 7, 7, 11, 11, 11, 27, 27, 27, 4, 4, 4, 8, 8, 8, 17, 17, 17, 6, 6, 6, 32, 32, 32, 9, 9, 9 };

	private static List<Entry> entries;
	private static string path;

	public static string FilePath
	{
		get
		{
			return Application.persistentDataPath + "/Library.txt";
		}
	}

	private static List<Entry> Entries
	{
		get
		{
			if (entries == null || path != FilePath)
			{
				Load();
			}
			return entries;
		}
	}

	/// <summary>
	/// New entries, so the caller may change or clear them without touching the collection.
	/// </summary>
	public static List<Entry> Copy()
	{
		List<Entry> copy = new List<Entry>();
		foreach (Entry entry in Entries)
		{
			copy.Add(new Entry(entry.ID, entry.Amount));
		}
		return copy;
	}

	public static void Add(int id, int amount = 1)
	{
		foreach (Entry entry in Entries)
		{
			if (entry.ID == id)
			{
				entry.Amount += amount;
				return;
			}
		}
		Entries.Add(new Entry(id, amount));
	}

	public static void Save()
	{
		StringBuilder text = new StringBuilder();
		foreach (Entry entry in Entries)
		{
			text.Append(entry.ID).Append(": ").Append(entry.Amount).Append('\n');
		}
		SteamExtensions.WriteAllBytes(path, Encoding.UTF8.GetBytes(text.ToString()));
	}

	private static void Load()
	{
		path = FilePath;
		entries = new List<Entry>();
		if (path.Exists())
		{
			foreach (string line in SteamExtensions.ReadAllLines(path))
			{
				int colon = line.IndexOf(':');
				if (colon > 0)
				{
					entries.Add(new Entry(int.Parse(line.Substring(0, colon)), int.Parse(line.Substring(colon + 1))));
				}
			}
		}
		else if (DebugSettings.StartWithCompleteLibrary)
		{
			// Five copies: the most of one card a deck may hold.
			for (int id = 0; id < 190; id++)
			{
				entries.Add(new Entry(id, 5));
			}
		}
		else
		{
			foreach (int id in starter)
			{
				Add(id);
			}
		}
	}
}
