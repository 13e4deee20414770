using System.Collections;

/// <summary>
/// Records the win. At legend step 7 it moves HunkBump on to step 8, where the Dazzling Man
/// offers his battle.
/// </summary>
public class HotheadWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Hothead_win0", PlayerAction.Ok, "Hothead");
		yield return null;
		Quest["ResultHothead"] = (int)EResult.Win;
		// His battle stays offered up to step 7, so a win before then changes no step.
		if (Quest["LegendaryHunkBump"] == 7)
		{
			Quest["LegendaryHunkBump"] = 8;
		}
		Save();
	}
}
