/*
 * Sets ResultVeteranMiner to Lose, adds one to LossesVeteranMiner and saves; unlike
 * VeteranMinerWin, it leaves LegendaryHouseOnWheels unchanged.
 */
using System.Collections;

public class VeteranMinerLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("VeteranMiner_lose0", PlayerAction.Ok, "VeteranMiner");
		yield return null;

		Quest["ResultVeteranMiner"] = (int)EResult.Lose;
		Quest["LossesVeteranMiner"]++;

		Save();
	}
}
