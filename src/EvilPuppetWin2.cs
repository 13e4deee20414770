using System.Collections;

/// <summary>
/// Plays in HauntedHouse at step 6, after the legendary card; it finishes HauntedHouse's story.
/// With HunkBump also finished, Home starts IntermissionSkatePark1.
/// </summary>
public class EvilPuppetWin2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EvilPuppet_win10", PlayerAction.Ok, "EvilPuppet");
		yield return null;

		Set("EvilPuppet_win11", PlayerAction.Ok, "EvilPuppet");
		yield return null;

		Quest["LegendaryHauntedHouse"] = 100;
		Quest["VisitedHauntedHouse"] = 100;
		Save();
	}
}
