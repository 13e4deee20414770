using System.Collections;

/// <summary>
/// Records the win of this repeatable booster battle.
/// </summary>
public class HoveringSheetBoosterWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_boosterwin0", PlayerAction.Ok, "HoveringSheet");
		yield return null;
		Quest["ResultHoveringSheet"] = (int)EResult.Win;
		Save();
	}
}
