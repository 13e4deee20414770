/*
 * Shows the Mysterious Hunk's single idle line with an Ok prompt.
 */
using System.Collections;

public class MysteriousHunkIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MysteriousHunk_idle0", PlayerAction.Ok, "MysteriousHunk");
		yield return null;
	}
}
