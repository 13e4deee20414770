/*
 * Starts a battle with SmugFalconer and picks the path from ResultSmugFalconer. A first or retry
 * fight routes to SmugFalconerWin or SmugFalconerLose; any other stored result offers an optional
 * rematch instead.
 */
using UnityEngine;
using System.Collections;

public class SmugFalconerBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		// battle
		if (Quest["ResultSmugFalconer"] == (int)EResult.Unavailable)
		{
			Set("SmugFalconer_battlefirst0", PlayerAction.Freeze, "SmugFalconer");
			yield return null;
			
			Battle("SmugFalconerBattle", EBooster.Mystery, 100, "SmugFalconerWin", "SmugFalconerLose", 3);
		}
		else if (Quest["ResultSmugFalconer"] == (int)EResult.Lose)
		{
			Set("SmugFalconer_battlesecond0", PlayerAction.Freeze, "SmugFalconer");
			yield return null;
			
			Battle("SmugFalconerBattle", EBooster.Mystery, 100, "SmugFalconerWin", "SmugFalconerLose", 3);
		}
		// rematch
		else
		{
			Set("SmugFalconer_rematch0", PlayerAction.YesNo, "SmugFalconer");
			yield return null;
			
			if (Yes)
			{
				Set("SmugFalconer_rematchyes0", PlayerAction.Freeze, "SmugFalconer");
				yield return null;
				
				// The rematch passes no booster and 20, and routes to the rematch conversations. A
				// No answer runs the empty branch and changes nothing.
				Battle("SmugFalconerBattle", null, 20, "SmugFalconerRematchWin", "SmugFalconerRematchLose", 3);
			}
			else if (No)
			{
			}
		}
	}
}
