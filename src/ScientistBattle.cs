/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with ScientistWin or ScientistLose
 * as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class ScientistBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Scientist_battle0", PlayerAction.YesNo, "Scientist");
		yield return null;

		if (Yes)
		{
			Set("Scientist_battleyes0", PlayerAction.Freeze, "Scientist");
			yield return null;

			Battle("ScientistBattle", EBooster.Martian, 15, "ScientistWin", "ScientistLose", 2);
		}
		else
		{
			Set("Scientist_battleno0", PlayerAction.Ok, "Scientist");
			yield return null;
		}
	}
}
