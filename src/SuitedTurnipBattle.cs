/*
 * Offers the first battle: a yes shows a Freeze line and starts Battle with SuitedTurnipWin or
 * SuitedTurnipLose as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class SuitedTurnipBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_battle0", PlayerAction.YesNo, "SuitedTurnip");
		yield return null;

		if (Yes)
		{
			Set("SuitedTurnip_battleyes0", PlayerAction.Freeze, "SuitedTurnip");
			yield return null;

			Battle("SuitedTurnipBattle", EBooster.HighExplosive, 10, "SuitedTurnipWin", "SuitedTurnipLose", 2);
		}
		else
		{
			Set("SuitedTurnip_battleno0", PlayerAction.Ok, "SuitedTurnip");
			yield return null;
		}
	}
}
