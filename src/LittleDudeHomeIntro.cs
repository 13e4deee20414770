/*
 * Plays LittleDude's two-line greeting, then marks LittleDudeHomeIntro and VisitedRivalsHome
 * Completed.
 */
using UnityEngine;
using System.Collections;

public class LittleDudeHomeIntro : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_homeintro0", PlayerAction.Ok, "LittleDude");
		yield return null;
		
		Set("LittleDude_homeintro1", PlayerAction.Ok, "LittleDude");
		yield return null;
    
		Quest["LittleDudeHomeIntro"] = (int)EQuest.Completed;
        Quest["VisitedRivalsHome"] = (int)EQuest.Completed;
	}
}
