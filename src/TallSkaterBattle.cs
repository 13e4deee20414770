/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with the PrincessRemedy booster and
 * TallSkaterWin or TallSkaterLose as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class TallSkaterBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TallSkater_battle0", PlayerAction.YesNo, "TallSkater");
		yield return null;

		if (Yes)
		{
			Set("TallSkater_battleyes0", PlayerAction.Freeze, "TallSkater");
			yield return null;

			Battle("TallSkaterBattle", EBooster.PrincessRemedy, 10, "TallSkaterWin", "TallSkaterLose", 2);
		}
		else
		{
			Set("TallSkater_battleno0", PlayerAction.Ok, "TallSkater");
			yield return null;
		}
	}
}
