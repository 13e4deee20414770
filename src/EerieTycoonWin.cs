using System.Collections;

/// <summary>
/// Records the win and gives the TurnipCorp legendary card; back in TurnipCorp2, step 6 plays
/// EerieTycoonWin2.
/// </summary>
public class EerieTycoonWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EerieTycoon_win0", PlayerAction.Freeze, "EerieTycoon");
		yield return null;
		Quest["LegendaryTurnipCorp"] = 6;
		Quest["ResultEerieTycoon"] = (int)EResult.Win;
		Save();
		Legendary(6);
	}
}
