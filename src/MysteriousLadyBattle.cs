/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with the Mystery booster and
 * MysteriousLadyWin or MysteriousLadyLose as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class MysteriousLadyBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MysteriousLady_battle0", PlayerAction.YesNo, "MysteriousLady");
		yield return null;

		if (Yes)
		{
			Set("MysteriousLady_battleyes0", PlayerAction.Freeze, "MysteriousLady");
			yield return null;

			Battle("MysteriousLadyBattle", EBooster.Mystery, 200, "MysteriousLadyWin", "MysteriousLadyLose", 3);
		}
		else
		{
			Set("MysteriousLady_battleno0", PlayerAction.Ok, "MysteriousLady");
			yield return null;
		}
	}
}
