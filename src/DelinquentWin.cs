using System.Collections;

/// <summary>
/// Records the win and gives TheCave legendary card; back in the room, step 4 plays
/// DelinquentWin2.
/// </summary>
public class DelinquentWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Delinquent_win0", PlayerAction.Freeze, "Delinquent");
		yield return null;
		Quest["LegendaryTheCave"] = 4;
		Quest["ResultDelinquent"] = (int)EResult.Win;
		Save();
		Legendary(1);
	}
}
