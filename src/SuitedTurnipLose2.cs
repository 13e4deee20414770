/*
 * Shares ResultSuitedTurnip with the first battle, but counts its losses separately in
 * LossesSuitedTurnip2 before saving.
 */
using System.Collections;

public class SuitedTurnipLose2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_loseb0", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Quest["ResultSuitedTurnip"] = (int)EResult.Lose;
		Quest["LossesSuitedTurnip2"]++;

		Save();
	}
}
