/*
 * Shows the Salaryman's single idle line with an Ok prompt.
 */
using System.Collections;

public class SalarymanIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Salaryman_idle0", PlayerAction.Ok, "Salaryman");
		yield return null;
	}
}
