/*
 * Starts a FrogFan battle the same way BookwormBattle does. A first try and a retry after a loss
 * share bid 100 with a Mystery booster and differ only in the opening line. Any other result
 * offers a yes-or-no rematch at bid 20 with no booster, routed to the FrogFan rematch
 * conversations.
 */
using UnityEngine;
using System.Collections;

public class FrogFanBattle : Conversation
{	
	public override IEnumerator Proceed()
	{
		if (Quest["ResultFrogFan"] == (int)EResult.Unavailable)
		{
			Set ("FrogFan_battlefirst0", PlayerAction.Freeze, "FrogFan");
			yield return null;

			Battle (	
				"FrogFanBattle"
				, booster: EBooster.Mystery
				, bid: 100
				, win: "FrogFanWin"
				, lose: "FrogFanLose"
				, reward: 3
			);
		}
		else if (Quest["ResultFrogFan"] == (int)EResult.Lose)
		{
			Set ("FrogFan_battlesecond0", PlayerAction.Freeze, "FrogFan");
			yield return null;

			Battle (	
				"FrogFanBattle"
				, booster: EBooster.Mystery
				, bid: 100
				, win: "FrogFanWin"
				, lose: "FrogFanLose"
				, reward: 3
			);
		}
		else
		{
			Set ("FrogFan_rematch0", PlayerAction.YesNo, "FrogFan");
			yield return null;

			if (Yes)
			{
				Set ("FrogFan_rematchyes0", PlayerAction.Freeze, "FrogFan");
				yield return null;

				Battle (	
					"FrogFanBattle"
					, bid: 20
					, win: "FrogFanRematchWin"
					, lose: "FrogFanRematchLose"
					, reward: 3
				);
			}
			else if (No)
			{
				
			}
		}
	}
}
