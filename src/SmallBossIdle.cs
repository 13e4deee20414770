/*
 * Shows the Small Boss's single idle line with an Ok prompt.
 */
using System.Collections;

public class SmallBossIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmallBoss_idle0", PlayerAction.Ok, "SmallBoss");
		yield return null;
	}
}
