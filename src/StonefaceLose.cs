/*
 * Plays the loss line, then sets ResultStoneface to Lose, increments LossesStonefaceBooster and
 * saves.
 */
using System.Collections;

public class StonefaceLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Stoneface_lose0", PlayerAction.Ok, "Stoneface");
		yield return null;

		Quest["ResultStoneface"] = (int)EResult.Lose;
		Quest["LossesStonefaceBooster"]++;

		Save();
	}
}
