using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesImpatientDealerBooster counts it.
/// </summary>
public class ImpatientDealerLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ImpatientDealer_lose0", PlayerAction.Ok, "ImpatientDealer");
		yield return null;
		Quest["ResultImpatientDealer"] = (int)EResult.Lose;
		Quest["LossesImpatientDealerBooster"]++;
		Save();
	}
}
