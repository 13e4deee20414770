/*
 * Shows one Freeze line, then starts a Mystery-booster battle at bid 200 and reward 3, routed to
 * TheCardKingWin or TheCardKingLose.
 */
using UnityEngine;
using System.Collections;

public class TheCardKingBattle : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("TheCardKing_battle0", PlayerAction.Freeze, "TheCardKing");
		yield return null;

		Battle ("TheCardKingBattle", booster: EBooster.Mystery, bid: 200, win: "TheCardKingWin", lose: "TheCardKingLose", reward: 3);
	}
}
