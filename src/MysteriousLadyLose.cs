/*
 * Plays the loss line, then sets ResultMysteriousLady to Lose, increments LossesMysteriousLady and
 * saves.
 */
using System.Collections;

public class MysteriousLadyLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MysteriousLady_lose0", PlayerAction.Ok, "MysteriousLady");
		yield return null;

		Quest["ResultMysteriousLady"] = (int)EResult.Lose;
		Quest["LossesMysteriousLady"]++;

		Save();
	}
}
