/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with StonefaceWin or StonefaceLose
 * as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class StonefaceBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Stoneface_battle0", PlayerAction.YesNo, "Stoneface");
		yield return null;

		if (Yes)
		{
			Set("Stoneface_battleyes0", PlayerAction.Freeze, "Stoneface");
			yield return null;

			Battle("StonefaceBattle", EBooster.IttleVillain, 10, "StonefaceWin", "StonefaceLose", 2);
		}
		else
		{
			Set("Stoneface_battleno0", PlayerAction.Ok, "Stoneface");
			yield return null;
		}
	}
}
