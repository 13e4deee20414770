/*
 * Plays the first battle's loss line, then sets ResultSuitedTurnip to Lose, increments
 * LossesSuitedTurnip and saves.
 */
using System.Collections;

public class SuitedTurnipLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_lose0", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Quest["ResultSuitedTurnip"] = (int)EResult.Lose;
		Quest["LossesSuitedTurnip"]++;

		Save();
	}
}
