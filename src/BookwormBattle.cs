/*
 * Starts a Bookworm card battle based on the current quest result. A first try and a retry after a
 * loss differ only in the opening line and use the same battle settings. Any other result asks the
 * player about a rematch, and a yes runs a battle at bid 20 with no booster, routed to the rematch
 * win and lose conversations instead.
 */
using UnityEngine;
using System.Collections;

public class BookwormBattle : Conversation
{	
	public override IEnumerator Proceed()
	{
		if (Quest["ResultBookworm"] == (int)EResult.Unavailable)
		{
			Set ("Bookworm_battlefirst0", PlayerAction.Freeze, "Bookworm", pLeft: 1);
			yield return null;

			Battle (	
				"BookwormBattle"
				, booster: EBooster.Mystery
				, bid: 100
				, win: "BookwormWin"
				, lose: "BookwormLose"
				, reward: 3
			);
		}
		else if (Quest["ResultBookworm"] == (int)EResult.Lose)
		{
			Set ("Bookworm_battlesecond0", PlayerAction.Freeze, "Bookworm", pLeft: 1);
			yield return null;

			Battle (	
				"BookwormBattle"
				, booster: EBooster.Mystery
				, bid: 100
				, win: "BookwormWin"
				, lose: "BookwormLose"
				, reward: 3
			);
		}
		else
		{	
			Set ("Bookworm_rematch0", PlayerAction.YesNo, "Bookworm", pLeft: 1);
			yield return null;

			if (Yes)
			{
				Set ("Bookworm_rematchyes0", PlayerAction.Freeze, "Bookworm", pLeft: 1);
				yield return null;

				Battle (	
					"BookwormBattle"
					, bid: 20
					, win: "BookwormRematchWin"
					, lose: "BookwormRematchLose"
					, reward: 3
				);
			}
			else if (No)
			{
				
			}
		}
	}
}
