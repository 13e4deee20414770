/*
 * Records a loss: ResultTallSkater becomes Lose, LossesTallSkaterBooster goes up by one, then Save
 * runs.
 */
using System.Collections;

public class TallSkaterLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TallSkater_lose0", PlayerAction.Ok, "TallSkater");
		yield return null;

		Quest["ResultTallSkater"] = (int)EResult.Lose;
		Quest["LossesTallSkaterBooster"]++;

		Save();
	}
}
