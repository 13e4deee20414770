/*
 * A yes shows a Freeze line and calls Battle with VeteranMinerWin and VeteranMinerLose, passing
 * FateOfTheEarth and 10. A no shows one Ok line and records nothing.
 */
using System.Collections;

public class VeteranMinerBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("VeteranMiner_battle0", PlayerAction.YesNo, "VeteranMiner");
		yield return null;

		if (Yes)
		{
			Set("VeteranMiner_battleyes0", PlayerAction.Freeze, "VeteranMiner");
			yield return null;

			Battle("VeteranMinerBattle", EBooster.FateOfTheEarth, 10, "VeteranMinerWin", "VeteranMinerLose", 2);
		}
		else
		{
			Set("VeteranMiner_battleno0", PlayerAction.Ok, "VeteranMiner");
			yield return null;
		}
	}
}
