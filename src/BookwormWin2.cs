/*
 * Completes the win that BookwormWin began by setting CardGodBookworm to 1. After two lines it
 * raises that value to 100 and sets two flags. It unlocks the CardGods achievement once all four
 * card-god values are 100.
 */
using UnityEngine;
using System.Collections;

public class BookwormWin2 : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("Bookworm_win10", PlayerAction.Ok, "Bookworm", pLeft: 1);
		yield return null;

		Set ("Bookworm_win11", PlayerAction.Ok, "Bookworm", pLeft: 1);
		yield return null;

		Quest["CardGodBookworm"] = 100;

		//fixes the bug of the mall button missing
		Quest["VisitedMall"] = 100;

		Profile.Variables["Beta3"] = 100;

		if(Quest["CardGodSmugFalconer"] == 100 && Quest["CardGodFrogFan"] == 100 && Quest["CardGodTwoFacedBoy"] == 100 && Quest["CardGodBookworm"] == 100)
		{
			Achievements.Unlock("CardGods");
		}

		Save();
	}
}
