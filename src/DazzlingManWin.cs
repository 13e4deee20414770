using System.Collections;

/// <summary>
/// Records the win and gives the HunkBump legendary card; back in HunkBump2, step 9 plays
/// DazzlingManWin2.
/// </summary>
public class DazzlingManWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("DazzlingMan_win0", PlayerAction.Freeze, "DazzlingMan");
		yield return null;
		Quest["LegendaryHunkBump"] = 9;
		Quest["ResultDazzlingMan"] = (int)EResult.Win;
		Save();
		Legendary(3);
	}
}
