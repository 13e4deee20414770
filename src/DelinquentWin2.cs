using System.Collections;

/// <summary>
/// Plays in TheCave at step 4, after the legendary card; it finishes TheCave's story. With
/// School also finished, the Mall opens for the intermission.
/// </summary>
public class DelinquentWin2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Delinquent_win10", PlayerAction.Ok, "Delinquent");
		yield return null;

		Set("Delinquent_win11", PlayerAction.Ok, "Delinquent");
		yield return null;

		Quest["LegendaryTheCave"] = 100;
		Quest["VisitedTheCave"] = 100;
		if (Quest["LegendarySchool"] == 100 && Quest["LegendaryTheCave"] == 100)
		{
			Quest["UnlockMall"] = 100;
		}
		Save();
	}
}
