using System.Collections;

/// <summary>
/// TurnipCorp2 offers this battle up to step 4; a win at step 4 opens the tycoon's battle at step 5.
/// </summary>
public class RudeSkaterWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("RudeSkater_win0", PlayerAction.Ok, "RudeSkater");
		yield return null;

		Quest["ResultRudeSkater"] = (int)EResult.Win;

		if (Quest["LegendaryTurnipCorp"] == 4)
		{
			Quest["LegendaryTurnipCorp"] = 5;
		}

		Save();
	}
}
