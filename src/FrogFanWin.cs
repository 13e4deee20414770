/*
 * After the first win against FrogFan, plays a six-line exchange with the player. It then opens
 * the CardGodFrogFan follow-up, records Win, saves and grants the FrogFan win achievement.
 */
using UnityEngine;
using System.Collections;

public class FrogFanWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FrogFan_win0", PlayerAction.Ok, "FrogFan");
		yield return null;
	
		Set("FrogFan_win1", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
		
		Set("FrogFan_win2", PlayerAction.Ok, "Self");
		yield return null;
	
		Set("FrogFan_win3", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
	
		Set("FrogFan_win4", PlayerAction.Ok, "Self");
		yield return null;
	
		Set("FrogFan_win5", PlayerAction.Freeze, "FrogFan", 1);
		yield return null;
	
		// Available is the state that FrogFanWin2 later moves to Completed.
		Quest["CardGodFrogFan"] = (int)EQuest.Available;
		Quest["ResultFrogFan"] = (int)EResult.Win;
		
		Save();
		Single((int)EAchievement.Win_FrogFan);
	}
}
