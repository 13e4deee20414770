using System.Collections;

/// <summary>
/// Plays on the first entry to TheBigChest, before the final has started.
/// </summary>
public class ImpatientDealerIntro : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ImpatientDealer_intro0", PlayerAction.Ok, "ImpatientDealer");
		yield return null;

		Set("ImpatientDealer_intro1", PlayerAction.Ok, "ImpatientDealer");
		yield return null;

		Quest["ImpatientDealerIntro"] = 100;
		Save();
	}
}
