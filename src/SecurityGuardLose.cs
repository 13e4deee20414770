/*
 * Records a SecurityGuard loss, counts it and saves. Final is left as it was, unlike
 * SecurityGuardWin, which advances it.
 */
using UnityEngine;
using System.Collections;

public class SecurityGuardLose : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("SecurityGuard_lose0", PlayerAction.Ok, "SecurityGuard", pLeft: 1);
		yield return null;

		Set ("SecurityGuard_lose1", PlayerAction.Ok, "Self");
		yield return null;

		Quest["ResultSecurityGuard"] = (int)EResult.Lose;
		Quest["LossesSecurityGuard"] ++;

		Save();
	}
}
