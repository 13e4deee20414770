using System.Collections;

/// <summary>
/// Plays in the BattleStadium at step 6, after the legendary card; the tournament is won, so
/// TournamentPlacing 1 gives the first-place line in TheCardKingWin. Green Crystal and the Hip
/// Skater go back to the Mall and the SkatePark. With TurnipCorp also finished, the final starts
/// at TheBigChest.
/// </summary>
public class TheBiggestFanWinf2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_winf10", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Set("TheBiggestFan_winf11", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Quest["LegendaryBattleStadium"] = 100;
		Quest["VisitedBattleStadium"] = 100;
		Quest["TournamentPlacing"] = 1;
		Quest["GreenCrystalLocation"] = 0;
		Quest["HipSkaterLocation"] = 0;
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
