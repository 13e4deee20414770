/*
 * Plays the loss line, then sets ResultLoafer to Lose, increments LossesLoaferBooster and saves.
 */
using System.Collections;

public class LoaferLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Loafer_lose0", PlayerAction.Ok, "Loafer");
		yield return null;

		Quest["ResultLoafer"] = (int)EResult.Lose;
		Quest["LossesLoaferBooster"]++;

		Save();
	}
}
