/*
 * Handles TwoFacedBoy's talk option. The first visit plays a seven-line intro and installs
 * TwoFacedBoy's talk and battle icon; later visits play one idle line chosen by ResultTwoFacedBoy.
 * Sets a and b hold four lines each and set c holds sixteen, all indexed by the shared
 * TwoFacedBoyIdle counter.
 */
using UnityEngine;
using System.Collections;

public class TwoFacedBoyIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		// intro
		if (Quest["TwoFacedBoyIntro"] == (int)EQuest.Unavailable)
		{
			Set("TwoFacedBoy_intro0", PlayerAction.Ok, "TwoFacedBoy");
			yield return null;
			
			Set("TwoFacedBoy_intro1", PlayerAction.Ok, "TwoFacedBoy");
			yield return null;
			
			Set("TwoFacedBoy_intro2", PlayerAction.Ok, "TwoFacedBoy", 1);
			yield return null;
			
			Set("TwoFacedBoy_intro3", PlayerAction.Ok, "TwoFacedBoy");
			yield return null;
			
			Set("TwoFacedBoy_intro4", PlayerAction.Ok, "TwoFacedBoy");
			yield return null;
			
			Set("TwoFacedBoy_intro5", PlayerAction.Ok, "TwoFacedBoy", 1);
			yield return null;
			
			Set("TwoFacedBoy_intro6", PlayerAction.Ok, "TwoFacedBoy");
			yield return null;
			
			// The icon's Talk action reopens this conversation and its Battle action opens
			// TwoFacedBoyBattle; marking the intro Completed sends later visits to the idle
			// branches.
			Room.Current.Character(0, new Room.Icon(ECharacter.TwoFacedBoy, EAction.Talk, () => Room.Current.Converse("TwoFacedBoyIdle"), EAction.Battle, () => Room.Current.Converse("TwoFacedBoyBattle"), Room.Icon.EHighlight.None));
			Quest["TwoFacedBoyIntro"] = (int)EQuest.Completed;
			Quest["Help_TwoFacedBoy"] = (int)EQuest.Completed;
			Save();
		}
		// idle a
		else if (Quest["ResultTwoFacedBoy"] == (int)EResult.Unavailable)
		{
			// Set a plays before any battle result is stored; the counter wraps after index 3.
			Set("TwoFacedBoy_idlea" + Quest["TwoFacedBoyIdle"], PlayerAction.Ok, "TwoFacedBoy");
			yield return null;
			Quest["TwoFacedBoyIdle"]++;
			if (Quest["TwoFacedBoyIdle"] == 4)
				Quest["TwoFacedBoyIdle"] = 0;
		}
		// idle b
		else if (Quest["ResultTwoFacedBoy"] == (int)EResult.Lose)
		{
			// Set b follows a loss stored by TwoFacedBoyLose and passes 1 as its extra argument on
			// every line.
			Set("TwoFacedBoy_idleb" + Quest["TwoFacedBoyIdle"], PlayerAction.Ok, "TwoFacedBoy", 1);
			yield return null;
			Quest["TwoFacedBoyIdle"]++;
			if (Quest["TwoFacedBoyIdle"] == 4)
				Quest["TwoFacedBoyIdle"] = 0;
		}
		// idle c
		else if (Quest["ResultTwoFacedBoy"] == (int)EResult.Win)
		{
			// The extra argument follows the counter's parity, so consecutive lines alternate it:
			// counter 6 passes 0 and counter 7 passes 1. The counter continues from where set b
			// left it and cycles through indices 0 to 15.
			Set("TwoFacedBoy_idlec" + Quest["TwoFacedBoyIdle"], PlayerAction.Ok, "TwoFacedBoy", Quest["TwoFacedBoyIdle"] % 2);
			yield return null;
			Quest["TwoFacedBoyIdle"]++;
			if (Quest["TwoFacedBoyIdle"] == 16)
				Quest["TwoFacedBoyIdle"] = 0;
		}
	}
}
