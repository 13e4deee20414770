// Stand-in for the Google Play Games plug-in (NerdGPG) that Achievements calls: a sign-in service.
// The plug-in is not available on this machine, so IsAvailable is false; the player is not signed in until
// SignIn is called, and each achievement it is asked to unlock is logged and recorded.
using System;
using System.Collections.Generic;
using UnityEngine;

public class NerdGPG
{
	private static NerdGPG instance = new NerdGPG();
	private bool signedIn;
	internal readonly List<string> unlocked = new List<string>();

	public static bool IsAvailable { get { return false; } }
	public static NerdGPG Instance { get { return instance; } }

	public event Action<bool, string> OnLoggedIn;

	public bool isSignedIn()
	{
		return signedIn;
	}

	// Signs in and tells OnLoggedIn.
	public void SignIn()
	{
		signedIn = true;
		if (OnLoggedIn != null) OnLoggedIn(true, "");
	}

	public void unlockAchievement(string achievementID)
	{
		Debug.Log("NerdGPG: unlocked " + achievementID);
		unlocked.Add(achievementID);
	}
}
