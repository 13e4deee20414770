/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with SmallBossWin or SmallBossLose
 * as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class SmallBossBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmallBoss_battle0", PlayerAction.YesNo, "SmallBoss");
		yield return null;

		if (Yes)
		{
			Set("SmallBoss_battleyes0", PlayerAction.Freeze, "SmallBoss");
			yield return null;

			Battle("SmallBossBattle", EBooster.IttleHeroes, 40, "SmallBossWin", "SmallBossLose", 3);
		}
		else
		{
			Set("SmallBoss_battleno0", PlayerAction.Ok, "SmallBoss");
			yield return null;
		}
	}
}
