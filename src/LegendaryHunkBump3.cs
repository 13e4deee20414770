using System.Collections;

/// <summary>
/// Plays on entering HunkBump2 at step 6 (set by BouncerWin); the Hothead's win at step 7 sets
/// step 8.
/// </summary>
public class LegendaryHunkBump3 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Hothead_hunkbumpc0", PlayerAction.Ok, "Hothead");
		yield return null;

		Set("Hothead_hunkbumpc1", PlayerAction.Ok, "Hothead");
		yield return null;

		Quest["LegendaryHunkBump"] = 7;
		Save();
	}
}
