/*
 * Plays the loss line, then sets ResultRudeSkater to Lose, increments LossesRudeSkater and saves.
 */
using System.Collections;

public class RudeSkaterLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("RudeSkater_lose0", PlayerAction.Ok, "RudeSkater");
		yield return null;

		Quest["ResultRudeSkater"] = (int)EResult.Lose;
		Quest["LossesRudeSkater"]++;

		Save();
	}
}
