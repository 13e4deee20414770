using System.Collections;

/// <summary>
/// Records the win. At legend step 5 it moves HouseOnWheels on to step 6 and opens the second
/// room, where LegendaryHouseOnWheels3 plays.
/// </summary>
public class BeardedStrangerWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BeardedStranger_win0", PlayerAction.Ok, "BeardedStranger");
		yield return null;
		Quest["ResultBeardedStranger"] = (int)EResult.Win;
		// His battle stays offered up to step 5, so a win before then changes no step.
		if (Quest["LegendaryHouseOnWheels"] == 5)
		{
			Quest["LegendaryHouseOnWheels"] = 6;
			Quest["UnlockHouseOnWheels2"] = 100;
		}
		Save();
	}
}
