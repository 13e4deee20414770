/*
 * Shows the Mysterious Skater's single idle line with an Ok prompt.
 */
using System.Collections;

public class MysteriousSkaterIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MysteriousSkater_idle0", PlayerAction.Ok, "MysteriousSkater");
		yield return null;
	}
}
