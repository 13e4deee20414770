using System.Collections;

/// <summary>
/// Plays on entering BearMine at HouseOnWheels step 1 (set by IntermissionSkatePark2) and opens
/// HouseOnWheels on the map. At step 2 the Veteran Miner's talk is still VeteranMinerIntro, which
/// opens his battle.
/// </summary>
public class LegendaryHouseOnWheels1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("VeteranMiner_houseonwheelsa0", PlayerAction.Ok, "VeteranMiner");
		yield return null;

		Set("VeteranMiner_houseonwheelsa1", PlayerAction.Ok, "VeteranMiner");
		yield return null;

		Quest["LegendaryHouseOnWheels"] = 2;
		Quest["UnlockHouseOnWheels"] = 100;
		Save();
	}
}
