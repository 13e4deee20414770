using System.Collections;

/// <summary>
/// Plays on entering HunkBump at step 4 (set by SuitedTurnipWin); the Bouncer's win at step 5
/// opens HunkBump2.
/// </summary>
public class LegendaryHunkBump2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Bouncer_hunkbumpb0", PlayerAction.Ok, "Bouncer");
		yield return null;

		Set("Bouncer_hunkbumpb1", PlayerAction.Ok, "Bouncer");
		yield return null;

		Quest["LegendaryHunkBump"] = 5;
		Save();
	}
}
