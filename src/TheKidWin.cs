using System.Collections;

/// <summary>
/// Result 2 switches Fiery Woman's idle talk; a win at step 7 sets step 8, where she offers her battle.
/// </summary>
public class TheKidWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheKid_win0", PlayerAction.Ok, "TheKid");
		yield return null;

		Quest["ResultTheKid"] = (int)EResult.Win;

		if (Quest["LegendaryHouseOnWheels"] == 7)
		{
			Quest["LegendaryHouseOnWheels"] = 8;
		}

		Save();
	}
}
