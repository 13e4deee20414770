using System.Collections;

/// <summary>
/// Records the win of this repeatable booster battle.
/// </summary>
public class ImpatientDealerWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ImpatientDealer_win0", PlayerAction.Ok, "ImpatientDealer");
		yield return null;
		Quest["ResultImpatientDealer"] = (int)EResult.Win;
		Save();
	}
}
