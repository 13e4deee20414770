using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesEerieTycoon counts it.
/// </summary>
public class EerieTycoonLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EerieTycoon_lose0", PlayerAction.Ok, "EerieTycoon");
		yield return null;
		Quest["ResultEerieTycoon"] = (int)EResult.Lose;
		Quest["LossesEerieTycoon"]++;
		Save();
	}
}
