using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and HoveringSheetBoosterWin or
/// HoveringSheetBoosterLose plays afterwards.
/// </summary>
public class HoveringSheetBoosterBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_boosterbattle0", PlayerAction.YesNo, "HoveringSheet");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("HoveringSheet_boosterbattleyes0", PlayerAction.Freeze, "HoveringSheet");
			yield return null;
			Battle("HoveringSheetBoosterBattle", EBooster.Bizarre, 20, "HoveringSheetBoosterWin", "HoveringSheetBoosterLose", 2);
		}
	}
}
