/*
 * Starts a battle with TwoFacedBoy using the same three-way choice on ResultTwoFacedBoy as
 * SmugFalconerBattle. First and retry fights pass EBooster.Mystery and 100 and route to
 * TwoFacedBoyWin or TwoFacedBoyLose, while any other result offers a rematch.
 */
using UnityEngine;
using System.Collections;

public class TwoFacedBoyBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		if (Quest["ResultTwoFacedBoy"] == (int)EResult.Unavailable)
		{
			Set("TwoFacedBoy_battlefirst0", PlayerAction.Freeze, "TwoFacedBoy", 1);
			yield return null;
			
			Battle("TwoFacedBoyBattle", EBooster.Mystery, 100, "TwoFacedBoyWin", "TwoFacedBoyLose", 3);
		}
		else if (Quest["ResultTwoFacedBoy"] == (int)EResult.Lose)
		{
			Set("TwoFacedBoy_battlesecond0", PlayerAction.Freeze, "TwoFacedBoy");
			yield return null;
			
			Battle("TwoFacedBoyBattle", EBooster.Mystery, 100, "TwoFacedBoyWin", "TwoFacedBoyLose", 3);
		}
		else
		{
			Set("TwoFacedBoy_rematch0", PlayerAction.YesNo, "TwoFacedBoy");
			yield return null;
			
			if (Yes)
			{
				Set("TwoFacedBoy_rematchyes0", PlayerAction.Freeze, "TwoFacedBoy");
				yield return null;
				
				// The rematch passes no booster and 20 and routes to the rematch conversations; a
				// No answer does nothing.
				Battle("TwoFacedBoyBattle", null, 20, "TwoFacedBoyRematchWin", "TwoFacedBoyRematchLose", 3);
			}
			else if (No)
			{
			}
		}
	}
}
