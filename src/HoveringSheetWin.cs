using System.Collections;

/// <summary>
/// Records the win and moves HauntedHouse on to step 4, where the Freezing Ghost offers his
/// battle.
/// </summary>
public class HoveringSheetWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_win0", PlayerAction.Ok, "HoveringSheet");
		yield return null;
		Quest["ResultHoveringSheet"] = (int)EResult.Win;
		Quest["LegendaryHauntedHouse"] = 4;
		Save();
	}
}
