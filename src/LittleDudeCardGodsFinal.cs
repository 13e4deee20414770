/*
 * Plays LittleDude's six-line closing scene for the card-god quest, sets CardGods to 2 and
 * VisitedRivalsHome to Completed, and saves.
 */
using UnityEngine;
using System.Collections;

public class LittleDudeCardGodsFinal : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_cardgodsfinal0", PlayerAction.Ok, "LittleDude");
		yield return null;
	
		Set("LittleDude_cardgodsfinal1", PlayerAction.Ok, "LittleDude");
		yield return null;
	
		Set("LittleDude_cardgodsfinal2", PlayerAction.Ok, "LittleDude");
		yield return null;
	
		Set("LittleDude_cardgodsfinal3", PlayerAction.Ok, "LittleDude");
		yield return null;
	
		Set("LittleDude_cardgodsfinal4", PlayerAction.Ok, "LittleDude", 1);
		yield return null;
	
		Set("LittleDude_cardgodsfinal5", PlayerAction.Ok, "LittleDude");
		yield return null;
	
		// LittleDudeHomeIdle picks its idle line set by comparing CardGods with Unavailable and
		// Incomplete.
		Quest["CardGods"] = 2;
        Quest["VisitedRivalsHome"] = (int)EQuest.Completed;
	
		Save();
	}
}
