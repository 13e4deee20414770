/*
 * Only adds one to LossesLittleDude3 and saves; like TheBiggestFanWine, it writes no Result key.
 */
using System.Collections;

public class TheBiggestFanLosee : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_losee0", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Quest["LossesLittleDude3"]++;

		Save();
	}
}
