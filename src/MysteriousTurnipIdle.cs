/*
 * Shows the Mysterious Turnip's single idle line with an Ok prompt.
 */
using System.Collections;

public class MysteriousTurnipIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MysteriousTurnip_idle0", PlayerAction.Ok, "MysteriousTurnip");
		yield return null;
	}
}
