using System.Collections;

/// <summary>
/// The second battle is offered at step 2; a win sets step 3 and unlocks TurnipCorp2, where step 3 plays.
/// </summary>
public class SuitedTurnipWin2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_winb0", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Quest["ResultSuitedTurnip"] = (int)EResult.Win;
		Quest["LegendaryTurnipCorp"] = 3;
		Quest["UnlockTurnipCorp2"] = 100;

		Save();
	}
}
