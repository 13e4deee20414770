using System.Collections;
using UnityEngine;

/// <summary>
/// Offered at Home instead of Tutorial2 once the tutorial match has been started but not finished
/// (Tutorial still 1, TutorialHelper 1); it starts the same match again.
/// </summary>
public class Tutorial100 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_tutorialhelper0", PlayerAction.Freeze, "Fishbun");
		yield return null;

		TutorialBattle("FishbunBattle", "FishbunWin", "FishbunLose");
	}
}
