/*
 * Tracks achievement progress in Profile.Variables and reports completed achievements through
 * NerdGPG on Android builds. A static instance, set in Awake, lets the static Unlock mark one
 * entry complete and then resend every completed achievement. On Android with NerdGPG available,
 * Start sends them at once if the user is signed in, otherwise subscribes GoogleSignedIn to
 * OnLoggedIn and sends them after a successful sign-in.
 */
using UnityEngine;

public class Achievements : MonoBehaviour
{
	/// <summary>
	/// Matched by index with googleAchivements: entry i here pairs with entry i there, so both
	/// arrays must keep the same order and length (eight each).
	/// </summary>
	private string[] achievements = new string[] { "CompleteGame", "FiveDamage", "TenDamage", "SixCombo", "NineCombo", "WinEightTurns", "WinFiveTurns", "CardGods" };
	private string[] googleAchivements = new string[] { "ACHIEVEMENT_ID_1", "ACHIEVEMENT_ID_2", "ACHIEVEMENT_ID_3", "ACHIEVEMENT_ID_4", "ACHIEVEMENT_ID_5", "ACHIEVEMENT_ID_6", "ACHIEVEMENT_ID_7", "ACHIEVEMENT_ID_8" };
	
	private static Achievements instance = null;
	
	public static bool IsInitialized { get; private set; }
	
	private void Awake()
	{
		instance = this;
	}
	
	private void Start()
	{
		if (Variables.Platform == Variables.BuildPlatform.Steam)
		{
			unlock();
		}
		else if (Variables.Platform == Variables.BuildPlatform.Android && NerdGPG.IsAvailable)
		{
			if (NerdGPG.Instance.isSignedIn())
			{
				unlock();
			}
			else
			{
				NerdGPG.Instance.OnLoggedIn += GoogleSignedIn;
			}
		}
	}
	
	private void GoogleSignedIn(bool success, string data)
	{
		if (success)
		{
			unlock();
		}
	}
	
	private void unlock()
	{
		if (Variables.Platform == Variables.BuildPlatform.Steam)
		{
		}
		else if (Variables.Platform == Variables.BuildPlatform.Android)
		{
			if (!NerdGPG.IsAvailable)
			{
				Debug.LogError("NerdGPG is not initialized.");
				return;
			}
			if (NerdGPG.Instance.isSignedIn())
			{
				for (int i = 0; i < achievements.Length; i++)
				{
					string achievement = achievements[i];
					// A stored progress of 100 or more counts as complete; Unlock writes exactly
					// 100.
					if (Profile.Variables["Achievements" + achievement] >= 100)
					{
						Debug.Log("NerdGPG.Instance.unlockAchievement(" + googleAchivements[i] + ");");
						NerdGPG.Instance.unlockAchievement(googleAchivements[i]);
					}
				}
			}
			else
			{
				Debug.Log("Trying to unlock achievements but the user is not logged in to google+");
			}
		}
	}
	
	public static void Unlock(string key)
	{
		foreach (string achievement in instance.achievements)
		{
			if (achievement == key)
			{
				Profile.Variables["Achievements" + key] = 100;
				instance.unlock();
				return;
			}
		}
		Debug.LogError("Could not find achievement: " + key);
	}
}
