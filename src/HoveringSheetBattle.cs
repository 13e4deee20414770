using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and HoveringSheetWin or
/// HoveringSheetLose plays afterwards.
/// </summary>
public class HoveringSheetBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_battle0", PlayerAction.YesNo, "HoveringSheet");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("HoveringSheet_battleyes0", PlayerAction.Freeze, "HoveringSheet");
			yield return null;
			Battle("HoveringSheetBattle", EBooster.Mystery, 15, "HoveringSheetWin", "HoveringSheetLose", 2);
		}
	}
}
