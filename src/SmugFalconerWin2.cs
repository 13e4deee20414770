/*
 * Closes SmugFalconer's card-god follow-up by marking CardGodSmugFalconer and VisitedTheCave
 * Completed and setting profile variable Beta0. It unlocks CardGods once all four card-god quests
 * are Completed, then saves.
 */
using UnityEngine;
using System.Collections;

public class SmugFalconerWin2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmugFalconer_win10", PlayerAction.Ok, "SmugFalconer");
		yield return null;
	
		Set("SmugFalconer_win11", PlayerAction.Ok, "SmugFalconer");
		yield return null;
	
		Quest["CardGodSmugFalconer"] = (int)EQuest.Completed;
		Quest["VisitedTheCave"] = (int)EQuest.Completed;
        Profile.Variables["Beta0"] = (int)EQuest.Completed;
	
        // The first clause was made true just above, so the unlock depends only on the other three
        // quests.
        if (Quest["CardGodSmugFalconer"] == (int)EQuest.Completed
            && Quest["CardGodFrogFan"] == (int)EQuest.Completed
            && Quest["CardGodTwoFacedBoy"] == (int)EQuest.Completed
            && Quest["CardGodBookworm"] == (int)EQuest.Completed)
        {
            Achievements.Unlock("CardGods");
        }
	
		Save();
	}
}
