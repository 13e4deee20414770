/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with RudeSkaterWin or
 * RudeSkaterLose as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class RudeSkaterBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("RudeSkater_battle0", PlayerAction.YesNo, "RudeSkater");
		yield return null;

		if (Yes)
		{
			Set("RudeSkater_battleyes0", PlayerAction.Freeze, "RudeSkater");
			yield return null;

			Battle("RudeSkaterBattle", EBooster.HighExplosive, 15, "RudeSkaterWin", "RudeSkaterLose", 2);
		}
		else
		{
			Set("RudeSkater_battleno0", PlayerAction.Ok, "RudeSkater");
			yield return null;
		}
	}
}
