using System.Collections;

/// <summary>
/// The battle is offered at step 3; a win sets step 4, which HouseOnWheels plays on entry.
/// </summary>
public class VeteranMinerWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("VeteranMiner_win0", PlayerAction.Ok, "VeteranMiner");
		yield return null;

		Quest["ResultVeteranMiner"] = (int)EResult.Win;
		Quest["LegendaryHouseOnWheels"] = 4;

		Save();
	}
}
