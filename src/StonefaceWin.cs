/*
 * Plays the win line, sets ResultStoneface to Win and saves.
 */
using System.Collections;

public class StonefaceWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Stoneface_win0", PlayerAction.Ok, "Stoneface");
		yield return null;

		Quest["ResultStoneface"] = (int)EResult.Win;

		Save();
	}
}
