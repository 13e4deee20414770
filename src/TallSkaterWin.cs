/*
 * Sets ResultTallSkater to Win and saves; unlike the loss path, no counter changes.
 */
using System.Collections;

public class TallSkaterWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TallSkater_win0", PlayerAction.Ok, "TallSkater");
		yield return null;

		Quest["ResultTallSkater"] = (int)EResult.Win;

		Save();
	}
}
