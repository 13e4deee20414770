using System.Collections;

/// <summary>
/// Plays on entering TurnipCorp at HunkBump step 1 (set by IntermissionMall1) and opens HunkBump
/// on the map. At step 2 the Suited Turnip's talk is still SuitedTurnipIntro, which opens his
/// battle.
/// </summary>
public class LegendaryHunkBump1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_hunkbumpa0", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Set("SuitedTurnip_hunkbumpa1", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Quest["LegendaryHunkBump"] = 2;
		Quest["UnlockHunkBump"] = 100;
		Save();
	}
}
