/*
 * Shows the Rude Skater's single idle line with an Ok prompt.
 */
using System.Collections;

public class RudeSkaterIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("RudeSkater_idle0", PlayerAction.Ok, "RudeSkater");
		yield return null;
	}
}
