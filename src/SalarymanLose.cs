/*
 * Plays the loss line, then sets ResultSalaryman to Lose, increments LossesSalaryman and saves.
 */
using System.Collections;

public class SalarymanLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Salaryman_lose0", PlayerAction.Ok, "Salaryman");
		yield return null;

		Quest["ResultSalaryman"] = (int)EResult.Lose;
		Quest["LossesSalaryman"]++;

		Save();
	}
}
