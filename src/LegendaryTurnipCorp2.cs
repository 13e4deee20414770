using System.Collections;

/// <summary>
/// Plays on entering TurnipCorp2 at step 3 (set by SuitedTurnipWin2). The Rude Skater now stays
/// here, so RudeSkaterLocation 1 takes him out of the SkatePark; his win at step 4 sets step 5.
/// </summary>
public class LegendaryTurnipCorp2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("RudeSkater_turnipcorpb0", PlayerAction.Ok, "RudeSkater");
		yield return null;

		Set("RudeSkater_turnipcorpb1", PlayerAction.Ok, "RudeSkater");
		yield return null;

		Quest["LegendaryTurnipCorp"] = 4;
		Quest["RudeSkaterLocation"] = 1;
		Save();
	}
}
