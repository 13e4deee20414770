/*
 * Plays the loss line, then sets ResultScientist to Lose, increments LossesScientist and saves.
 */
using System.Collections;

public class ScientistLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Scientist_lose0", PlayerAction.Ok, "Scientist");
		yield return null;

		Quest["ResultScientist"] = (int)EResult.Lose;
		Quest["LossesScientist"]++;

		Save();
	}
}
