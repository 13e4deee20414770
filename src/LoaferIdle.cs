/*
 * Shows the Loafer's single idle line with an Ok prompt.
 */
using System.Collections;

public class LoaferIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Loafer_idle0", PlayerAction.Ok, "Loafer");
		yield return null;
	}
}
