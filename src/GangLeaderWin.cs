using System.Collections;

/// <summary>
/// Ends the DarkAlley intermission and opens the last two stories, TurnipCorp and the
/// BattleStadium, plus TheBigChest, where the final starts once both are finished.
/// </summary>
public class GangLeaderWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("GangLeader_win0", PlayerAction.Ok, "GangLeader");
		yield return null;

		Quest["ResultGangLeader"] = (int)EResult.Win;
		Quest["IntermissionDarkAlley"] = 100;
		Quest["LegendaryTurnipCorp"] = 1;
		Quest["UnlockBattleStadium"] = 100;
		Quest["LegendaryBattleStadium"] = 1;
		Quest["UnlockTheBigChest"] = 100;
		Save();
	}
}
