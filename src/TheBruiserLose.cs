/*
 * Sets ResultTheBruiser to Lose, adds one to LossesTheBruiser and saves; IntermissionDarkAlley is
 * left unchanged.
 */
using System.Collections;

public class TheBruiserLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBruiser_lose0", PlayerAction.Ok, "TheBruiser");
		yield return null;

		Quest["ResultTheBruiser"] = (int)EResult.Lose;
		Quest["LossesTheBruiser"]++;

		Save();
	}
}
