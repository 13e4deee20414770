/*
 * Sets ResultTheBruiser to Win and saves; unlike TheBruiserWin, it leaves IntermissionDarkAlley
 * unchanged.
 */
using System.Collections;

public class TheBruiserBoosterWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBruiser_winbooster0", PlayerAction.Ok, "TheBruiser");
		yield return null;

		Quest["ResultTheBruiser"] = (int)EResult.Win;

		Save();
	}
}
