using System.Collections;

/// <summary>
/// Plays in HunkBump2 at step 9, after the legendary card; it finishes HunkBump's story. With
/// HauntedHouse also finished, Home starts IntermissionSkatePark1.
/// </summary>
public class DazzlingManWin2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("DazzlingMan_win10", PlayerAction.Ok, "DazzlingMan");
		yield return null;

		Set("DazzlingMan_win11", PlayerAction.Ok, "DazzlingMan");
		yield return null;

		Quest["LegendaryHunkBump"] = 100;
		Quest["VisitedHunkBump"] = 100;
		Save();
	}
}
