/*
 * Shows the Security Guard's single idle line with an Ok prompt.
 */
using System.Collections;

public class SecurityGuardIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SecurityGuard_idle0", PlayerAction.Ok, "SecurityGuard");
		yield return null;
	}
}
