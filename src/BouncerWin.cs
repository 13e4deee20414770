using System.Collections;

/// <summary>
/// Records the win. At legend step 5 it moves HunkBump on to step 6 and opens HunkBump2,
/// where LegendaryHunkBump3 plays.
/// </summary>
public class BouncerWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Bouncer_win0", PlayerAction.Ok, "Bouncer");
		yield return null;
		Quest["ResultBouncer"] = (int)EResult.Win;
		// His battle stays offered up to step 5, so a win before then changes no step.
		if (Quest["LegendaryHunkBump"] == 5)
		{
			Quest["LegendaryHunkBump"] = 6;
			Quest["UnlockHunkBump2"] = 100;
		}
		Save();
	}
}
