using System.Collections;

/// <summary>
/// Plays on entering the Mall once School and TheCave are finished. It opens the next two
/// stories, HauntedHouse and HunkBump (whose first step plays in TurnipCorp), and Little Dude's
/// home; his Mall battle stays offered until IntermissionMall reaches 100.
/// </summary>
public class IntermissionMall1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_intermissionmalla0", PlayerAction.Ok, "LittleDude");
		yield return null;

		Set("LittleDude_intermissionmalla1", PlayerAction.Ok, "LittleDude", 1);
		yield return null;

		Set("LittleDude_intermissionmalla2", PlayerAction.Ok, "LittleDude");
		yield return null;

		Quest["IntermissionMall"] = 1;
		Quest["UnlockRivalsHome"] = 100;
		Quest["UnlockHauntedHouse"] = 100;
		Quest["LegendaryHauntedHouse"] = 1;
		Quest["UnlockTurnipCorp"] = 100;
		Quest["LegendaryHunkBump"] = 1;
		Save();
	}
}
