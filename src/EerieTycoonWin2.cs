using System.Collections;

/// <summary>
/// Plays in TurnipCorp2 at step 6, after the legendary card; it finishes TurnipCorp's story and
/// sends the Rude Skater back to the SkatePark. With the BattleStadium also finished, the final
/// starts at TheBigChest.
/// </summary>
public class EerieTycoonWin2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EerieTycoon_win10", PlayerAction.Ok, "EerieTycoon");
		yield return null;

		Set("EerieTycoon_win11", PlayerAction.Ok, "EerieTycoon");
		yield return null;

		Quest["LegendaryTurnipCorp"] = 100;
		Quest["VisitedTurnipCorp"] = 100;
		Quest["RudeSkaterLocation"] = 0;
		// Final 1 starts Final1 in TheBigChest; clearing its visited mark shows it as new on the
		// map.
		if (Quest["LegendaryTurnipCorp"] == 100 && Quest["LegendaryBattleStadium"] == 100)
		{
			Quest["Final"] = 1;
			Quest["VisitedTheBigChest"] = 0;
		}
		Save();
	}
}
