using System.Collections;

/// <summary>
/// Records the win and gives the HauntedHouse legendary card; back in the room, step 6 plays
/// EvilPuppetWin2.
/// </summary>
public class EvilPuppetWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EvilPuppet_win0", PlayerAction.Freeze, "EvilPuppet");
		yield return null;
		Quest["LegendaryHauntedHouse"] = 6;
		Quest["ResultEvilPuppet"] = (int)EResult.Win;
		Save();
		Legendary(2);
	}
}
