/*
 * Closes FrogFan's card-god follow-up. After a nine-line scene it marks CardGodFrogFan and
 * VisitedBearMine Completed and sets the profile variable Beta1. It unlocks the CardGods
 * achievement when all four card-god quests are Completed, then saves.
 */
using UnityEngine;
using System.Collections;

public class FrogFanWin2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FrogFan_win10", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
		
		Set("FrogFan_win11", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
		
		Set("FrogFan_win12", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
		
		Set("FrogFan_win13", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
		
		Set("FrogFan_win14", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
		
		Set("FrogFan_win15", PlayerAction.Ok, "BumptiousMiner");
		yield return null;
		
		Set("FrogFan_win16", PlayerAction.Ok, "BumptiousMiner", 1);
		yield return null;
		
		Set("FrogFan_win17", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
		
		Set("FrogFan_win18", PlayerAction.Ok, "Self");
		yield return null;
		
		Quest["CardGodFrogFan"] = (int)EQuest.Completed;
		Quest["VisitedBearMine"] = (int)EQuest.Completed;
		Profile.Variables["Beta1"] = (int)EQuest.Completed;
		
        // CardGodFrogFan was set just above, so this clause is always true here and the unlock
        // depends only on the other three quests. If any of them is not yet Completed, nothing is
        // unlocked in this conversation.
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
