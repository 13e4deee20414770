/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with MagicalFoxWin or
 * MagicalFoxLose as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class MagicalFoxBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MagicalFox_battle0", PlayerAction.YesNo, "MagicalFox");
		yield return null;

		if (Yes)
		{
			Set("MagicalFox_battleyes0", PlayerAction.Freeze, "MagicalFox");
			yield return null;

			Battle("MagicalFoxBattle", EBooster.IttleVillain, 10, "MagicalFoxWin", "MagicalFoxLose", 2);
		}
		else
		{
			Set("MagicalFox_battleno0", PlayerAction.Ok, "MagicalFox");
			yield return null;
		}
	}
}
