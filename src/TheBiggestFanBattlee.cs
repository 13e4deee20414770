/*
 * Same flow as TheBiggestFanBattlec, but Battle gets TheBiggestFanWine and TheBiggestFanLosee.
 * Neither of those writes a Result key; a no shows one Ok line and records nothing.
 */
using System.Collections;

public class TheBiggestFanBattlee : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_battlee0", PlayerAction.YesNo, "TheBiggestFan");
		yield return null;

		if (Yes)
		{
			Set("TheBiggestFan_battleeyes0", PlayerAction.Freeze, "TheBiggestFan");
			yield return null;

			Battle("TheBiggestFanBattlee", EBooster.Bizarre, 20, "TheBiggestFanWine", "TheBiggestFanLosee", 2);
		}
		else
		{
			Set("TheBiggestFan_battleeno0", PlayerAction.Ok, "TheBiggestFan");
			yield return null;
		}
	}
}
