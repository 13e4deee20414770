using System.Collections;

/// <summary>
/// Plays in the SkatePark once HouseOnWheels and ScienceLab are finished; the SkatePark sets step
/// 1 as it starts this, and the end sets step 2 and opens the DarkAlley, where
/// IntermissionDarkAlley2 plays.
/// </summary>
public class IntermissionDarkAlley1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HipSkater_intermissiondarkalleya0", PlayerAction.Ok, "HipSkater");
		yield return null;

		Set("HipSkater_intermissiondarkalleya1", PlayerAction.Ok, "HipSkater");
		yield return null;

		Quest["IntermissionDarkAlley"] = 2;
		Quest["UnlockDarkAlley"] = 100;
		Save();
	}
}
