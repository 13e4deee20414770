using System.Collections;

/// <summary>
/// Records the win and moves HauntedHouse on to step 5, where the Evil Puppet offers his
/// battle.
/// </summary>
public class FreezingGhostWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FreezingGhost_win0", PlayerAction.Ok, "FreezingGhost");
		yield return null;
		Quest["ResultFreezingGhost"] = (int)EResult.Win;
		Quest["LegendaryHauntedHouse"] = 5;
		Save();
	}
}
