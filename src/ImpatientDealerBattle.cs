using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and ImpatientDealerWin or
/// ImpatientDealerLose plays afterwards.
/// </summary>
public class ImpatientDealerBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ImpatientDealer_battle0", PlayerAction.YesNo, "ImpatientDealer");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("ImpatientDealer_battleyes0", PlayerAction.Freeze, "ImpatientDealer");
			yield return null;
			Battle("ImpatientDealerBattle", EBooster.FateOfTheEarth, 20, "ImpatientDealerWin", "ImpatientDealerLose", 2);
		}
	}
}
