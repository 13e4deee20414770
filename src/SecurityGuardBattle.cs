/*
 * Shows one line with PlayerAction.Freeze, then starts a Mystery-booster battle at bid 20 and
 * reward 2.
 */
using UnityEngine;
using System.Collections;

public class SecurityGuardBattle : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("SecurityGuard_battle0", PlayerAction.Freeze, "SecurityGuard");
		yield return null;

		Battle ("SecurityGuardBattle", booster: EBooster.Mystery, bid: 20, win: "SecurityGuardWin", lose: "SecurityGuardLose", reward: 2);
	}
}
