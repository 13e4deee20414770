using System.Collections;

/// <summary>
/// Plays on entering HouseOnWheels2 at step 6 (set by BeardedStrangerWin); The Kid's win at step
/// 7 sets step 8, where the Fiery Woman battles.
/// </summary>
public class LegendaryHouseOnWheels3 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheKid_houseonwheelsc0", PlayerAction.Ok, "TheKid");
		yield return null;

		Set("TheKid_houseonwheelsc1", PlayerAction.Ok, "TheKid");
		yield return null;

		Quest["LegendaryHouseOnWheels"] = 7;
		Save();
	}
}
