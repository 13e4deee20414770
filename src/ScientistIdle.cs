/*
 * Shows the Scientist's single idle line with an Ok prompt.
 */
using System.Collections;

public class ScientistIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Scientist_idle0", PlayerAction.Ok, "Scientist");
		yield return null;
	}
}
