using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and DelinquentWin or
/// DelinquentLose plays afterwards.
/// </summary>
public class DelinquentBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Delinquent_battle0", PlayerAction.YesNo, "Delinquent");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("Delinquent_battleyes0", PlayerAction.Freeze, "Delinquent");
			yield return null;
			Battle("DelinquentBattle", EBooster.IttleVillain, 100, "DelinquentWin", "DelinquentLose", 3);
		}
	}
}
