using System.Collections;

/// <summary>
/// Plays on entering the SkatePark at step 1. It opens the next two stories, HouseOnWheels
/// (whose first step plays in BearMine) and ScienceLab; Little Dude's battle here stays offered
/// until his win sets IntermissionSkatePark to 100.
/// </summary>
public class IntermissionSkatePark2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_intermissionskateparkb0", PlayerAction.Ok, "LittleDude");
		yield return null;

		Set("LittleDude_intermissionskateparkb1", PlayerAction.Ok, "LittleDude", 1);
		yield return null;

		Set("LittleDude_intermissionskateparkb2", PlayerAction.Ok, "LittleDude");
		yield return null;

		Quest["IntermissionSkatePark"] = 2;
		Quest["UnlockBearMine"] = 100;
		Quest["LegendaryHouseOnWheels"] = 1;
		Quest["UnlockScienceLab"] = 100;
		Quest["LegendaryScienceLab"] = 1;
		Save();
	}
}
