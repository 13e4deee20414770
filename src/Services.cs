using UnityEngine;

/// <summary>
/// Scene changes and saving.
/// </summary>
public static class Services
{
	/// <summary>
	/// The scene that was open before the last LoadLevel; rooms get it in OnEnter.
	/// </summary>
	public static string PreviousScene { get; private set; }

	public static void LoadLevel(string scene)
	{
		PreviousScene = Application.loadedLevelName;
		Application.LoadLevel(scene);
	}

	public static void Save()
	{
		Quests.Log.Save();
		Profile.Variables.Save();
	}
}
