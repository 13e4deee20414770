/*
 * Sets ResultTheBruiser to Lose, adds one to LossesTheBruiserBooster, which is kept apart from
 * LossesTheBruiser, then saves.
 */
using System.Collections;

public class TheBruiserBoosterLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBruiser_losebooster0", PlayerAction.Ok, "TheBruiser");
		yield return null;

		Quest["ResultTheBruiser"] = (int)EResult.Lose;
		Quest["LossesTheBruiserBooster"]++;

		Save();
	}
}
