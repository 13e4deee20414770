/*
 * Shows the Suited Turnip's single idle line with an Ok prompt.
 */
using System.Collections;

public class SuitedTurnipIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_idle0", PlayerAction.Ok, "SuitedTurnip");
		yield return null;
	}
}
