/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with LoaferWin or LoaferLose as the
 * outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class LoaferBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Loafer_battle0", PlayerAction.YesNo, "Loafer");
		yield return null;

		if (Yes)
		{
			Set("Loafer_battleyes0", PlayerAction.Freeze, "Loafer");
			yield return null;

			Battle("LoaferBattle", EBooster.IttleHeroes, 10, "LoaferWin", "LoaferLose", 2);
		}
		else
		{
			Set("Loafer_battleno0", PlayerAction.Ok, "Loafer");
			yield return null;
		}
	}
}
