/*
 * Plays the win line, sets ResultLoafer to Win and saves.
 */
using System.Collections;

public class LoaferWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Loafer_win0", PlayerAction.Ok, "Loafer");
		yield return null;

		Quest["ResultLoafer"] = (int)EResult.Win;

		Save();
	}
}
