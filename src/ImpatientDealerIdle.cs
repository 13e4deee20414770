using System.Collections;

/// <summary>
/// Idle talk for the Impatient Dealer in TheBigChest.
/// </summary>
public class ImpatientDealerIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ImpatientDealer_idle0", PlayerAction.Ok, "ImpatientDealer");
		yield return null;
	}
}
