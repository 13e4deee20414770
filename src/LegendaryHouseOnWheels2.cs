using System.Collections;

/// <summary>
/// Plays on entering HouseOnWheels at step 4 (set by VeteranMinerWin); the Bearded Stranger's win
/// at step 5 opens HouseOnWheels2.
/// </summary>
public class LegendaryHouseOnWheels2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BeardedStranger_houseonwheelsb0", PlayerAction.Ok, "BeardedStranger");
		yield return null;

		Set("BeardedStranger_houseonwheelsb1", PlayerAction.Ok, "BeardedStranger");
		yield return null;

		Quest["LegendaryHouseOnWheels"] = 5;
		Save();
	}
}
