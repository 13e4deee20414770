/*
 * Plays the loss line, then sets ResultMagicalFox to Lose, increments LossesMagicalFox and saves.
 */
using System.Collections;

public class MagicalFoxLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MagicalFox_lose0", PlayerAction.Ok, "MagicalFox");
		yield return null;

		Quest["ResultMagicalFox"] = (int)EResult.Lose;
		Quest["LossesMagicalFox"]++;

		Save();
	}
}
