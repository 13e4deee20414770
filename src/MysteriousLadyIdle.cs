/*
 * Shows the Mysterious Lady's single idle line with an Ok prompt.
 */
using System.Collections;

public class MysteriousLadyIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MysteriousLady_idle0", PlayerAction.Ok, "MysteriousLady");
		yield return null;
	}
}
