/*
 * Offers the second battle with its own "b" lines: a yes starts Battle with SuitedTurnipWin2 or
 * SuitedTurnipLose2 as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class SuitedTurnipBattle2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_battleb0", PlayerAction.YesNo, "SuitedTurnip");
		yield return null;

		if (Yes)
		{
			Set("SuitedTurnip_battlebyes0", PlayerAction.Freeze, "SuitedTurnip");
			yield return null;

			Battle("SuitedTurnipBattle2", EBooster.HighExplosive, 15, "SuitedTurnipWin2", "SuitedTurnipLose2", 2);
		}
		else
		{
			Set("SuitedTurnip_battlebno0", PlayerAction.Ok, "SuitedTurnip");
			yield return null;
		}
	}
}
