/*
 * Same flow as TheBiggestFanBattlec, but Battle gets 40 and 3 where c and e pass 20 and 2. The
 * outcome conversations are TheBiggestFanWinf and TheBiggestFanLosef.
 */
using System.Collections;

public class TheBiggestFanBattlef : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_battlef0", PlayerAction.YesNo, "TheBiggestFan");
		yield return null;

		if (Yes)
		{
			Set("TheBiggestFan_battlefyes0", PlayerAction.Freeze, "TheBiggestFan");
			yield return null;

			Battle("TheBiggestFanBattlef", EBooster.Bizarre, 40, "TheBiggestFanWinf", "TheBiggestFanLosef", 3);
		}
		else
		{
			Set("TheBiggestFan_battlefno0", PlayerAction.Ok, "TheBiggestFan");
			yield return null;
		}
	}
}
