using System.Collections;
using UnityEngine;

/// <summary>
/// Fishbun's first talk at Home, at Tutorial 1. It starts the tutorial match; back at Home,
/// FishbunWin or FishbunLose records the outcome. TutorialHelper 1 makes Home offer the short
/// Tutorial100 instead if the match was never finished.
/// </summary>
public class Tutorial2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_tutorialb0", PlayerAction.Ok, "Fishbun");
		yield return null;

		Set("Fishbun_tutorialb1", PlayerAction.Ok, "Fishbun");
		yield return null;

		Set("Fishbun_tutorialb2", PlayerAction.Freeze, "Fishbun");
		yield return null;

		Quest["TutorialHelper"] = 1;
		Save();

		TutorialBattle("FishbunBattle", "FishbunWin", "FishbunLose");
	}
}
