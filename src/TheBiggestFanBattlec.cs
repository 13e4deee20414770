/*
 * Asks a yes/no question. A yes shows one Freeze line and calls Battle with TheBiggestFanWinc and
 * TheBiggestFanLosec, the conversations that record each result. A no shows one Ok line and
 * records nothing.
 */
using System.Collections;

public class TheBiggestFanBattlec : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_battlec0", PlayerAction.YesNo, "TheBiggestFan");
		yield return null;

		if (Yes)
		{
			Set("TheBiggestFan_battlecyes0", PlayerAction.Freeze, "TheBiggestFan");
			yield return null;

			Battle("TheBiggestFanBattlec", EBooster.Bizarre, 20, "TheBiggestFanWinc", "TheBiggestFanLosec", 2);
		}
		else
		{
			Set("TheBiggestFan_battlecno0", PlayerAction.Ok, "TheBiggestFan");
			yield return null;
		}
	}
}
