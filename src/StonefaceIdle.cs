/*
 * Shows Stoneface's single idle line with an Ok prompt.
 */
using System.Collections;

public class StonefaceIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Stoneface_idle0", PlayerAction.Ok, "Stoneface");
		yield return null;
	}
}
