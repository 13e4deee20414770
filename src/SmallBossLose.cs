/*
 * Plays the loss line, then sets ResultSmallBoss to Lose, increments LossesSmallBoss and saves.
 */
using System.Collections;

public class SmallBossLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmallBoss_lose0", PlayerAction.Ok, "SmallBoss");
		yield return null;

		Quest["ResultSmallBoss"] = (int)EResult.Lose;
		Quest["LossesSmallBoss"]++;

		Save();
	}
}
