/*
 * Shows the Magical Fox's single idle line with an Ok prompt.
 */
using System.Collections;

public class MagicalFoxIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MagicalFox_idle0", PlayerAction.Ok, "MagicalFox");
		yield return null;
	}
}
