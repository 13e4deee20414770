/*
 * Exposes inspector-set debug flags through static getters and, when the fresh-save flag is on,
 * deletes the quest, profile, library and six deck save files during Awake.
 */
using System;
using Steamworks;
using UnityEngine;

public class DebugSettings : MonoBehaviour
{
	[SerializeField]
	private bool _alwaysNewSaveFile;
	
	[SerializeField]
	private bool _startWithCompleteLibrary;
	
	[SerializeField]
	private bool _unlockAllLocations;
	
	[SerializeField]
	private bool _startRich;
	
	private static DebugSettings instance;
	
	/// <summary>
	/// The static getters read instance directly, so they need Awake to have run; check
	/// IsInitialized first.
	/// </summary>
	public static bool IsInitialized
	{
		get
		{
			return instance != null;
		}
	}
	
	public static bool AlwaysNewSaveFile
	{
		get
		{
			return instance._alwaysNewSaveFile;
		}
	}
	
	public static bool StartWithCompleteLibrary
	{
		get
		{
			return instance._startWithCompleteLibrary;
		}
	}
	
	public static bool UnlockAllLocations
	{
		get
		{
			return instance._unlockAllLocations;
		}
	}
	
	public static bool StartRich
	{
		get
		{
			return instance._startRich;
		}
	}
	
	private void Awake()
	{
		if (IsInitialized)
		{
			throw new Exception("You can't have two libraries in the scene!");
		}
		instance = this;
		if (AlwaysNewSaveFile)
		{
			if (Quests.FilePath.Exists())
			{
				Quests.FilePath.Delete();
			}
			if (Profile.FilePath.Exists())
			{
				Profile.FilePath.Delete();
			}
			if (Library.FilePath.Exists())
			{
				Library.FilePath.Delete();
			}
			// Deck files are reached by pointing DeckEditorController.ActiveDeck at each name,
			// filename + 1 to filename + 6, and checking its FilePath; the last name assigned is
			// the sixth.
			for (int i = 1; i < 7; i++)
			{
				DeckEditorController.ActiveDeck = DeckManagerController.filename + i;
				if (DeckEditorController.FilePath.Exists())
				{
					DeckEditorController.FilePath.Delete();
				}
			}
		}
	}
}
