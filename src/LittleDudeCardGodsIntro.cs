/*
 * Opens the card-god quest with seventeen lines traded between LittleDude and ExcitableStudent.
 * Afterwards the quest is marked Incomplete, the home-intro flags are completed, and four Visited
 * flags are reset to Unavailable before saving. Every Set is followed by a yield, so no quest
 * state changes until the last line has been advanced past.
 */
using UnityEngine;
using System.Collections;

public class LittleDudeCardGodsIntro : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_cardgodsintro0", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		Set("LittleDude_cardgodsintro1", PlayerAction.Ok, "ExcitableStudent");
		yield return null;
		
		Set("LittleDude_cardgodsintro2", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		Set("LittleDude_cardgodsintro3", PlayerAction.Ok, "ExcitableStudent", 1);
		yield return null;
		
		Set("LittleDude_cardgodsintro4", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		Set("LittleDude_cardgodsintro5", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		Set("LittleDude_cardgodsintro6", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		Set("LittleDude_cardgodsintro7", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		Set("LittleDude_cardgodsintro8", PlayerAction.Ok, "LittleDude", 0, 100, TextAction.Clear, 48);
		yield return null;
		
		Set("LittleDude_cardgodsintro9", PlayerAction.Ok, "LittleDude", 0, 100, TextAction.Clear, 49);
		yield return null;
		
		Set("LittleDude_cardgodsintro10", PlayerAction.Ok, "LittleDude", 0, 100, TextAction.Clear, 50);
		yield return null;
		
		Set("LittleDude_cardgodsintro11", PlayerAction.Ok, "LittleDude", 0, 100, TextAction.Clear, 51);
		yield return null;
		
		Set("LittleDude_cardgodsintro12", PlayerAction.Ok, "ExcitableStudent");
		yield return null;
		
		Set("LittleDude_cardgodsintro13", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		Set("LittleDude_cardgodsintro14", PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 1);
		yield return null;
		
		Set("LittleDude_cardgodsintro15", PlayerAction.Ok, "ExcitableStudent", 1);
		yield return null;
		
		Set("LittleDude_cardgodsintro16", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		// Incomplete switches LittleDudeHomeIdle to its idled line set.
		Quest["CardGods"] = (int)EQuest.Incomplete;
		// LittleDudeHomeIntro is also marked Completed here, so that flag is set whether or not
		// that conversation was played.
		Quest["LittleDudeHomeIntro"] = (int)EQuest.Completed;
		Quest["LittleDudeCardGodsIntro"] = (int)EQuest.Completed;
		Quest["VisitedRivalsHome"] = (int)EQuest.Completed;
		
		// VisitedTheCave and VisitedBearMine are set back to Completed by SmugFalconerWin2 and
		// FrogFanWin2 when their card-god scenes end.
		Quest["VisitedTheCave"] = (int)EQuest.Unavailable;
		Quest["VisitedBearMine"] = (int)EQuest.Unavailable;
		Quest["VisitedHome"] = (int)EQuest.Unavailable;
		Quest["VisitedMall"] = (int)EQuest.Unavailable;
		
		Save();
	}
}
