using System.Collections;

/// <summary>
/// The battle is offered at hunk bump step 3; a win sets step 4, which HunkBump plays on entry.
/// </summary>
public class SuitedTurnipWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_win0", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Quest["ResultSuitedTurnip"] = (int)EResult.Win;
		Quest["LegendaryHunkBump"] = 4;

		Save();
	}
}
