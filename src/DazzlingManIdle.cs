using System.Collections;

/// <summary>
/// Idle talk for the Dazzling Man in HunkBump2.
/// </summary>
public class DazzlingManIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("DazzlingMan_idle0", PlayerAction.Ok, "DazzlingMan");
		yield return null;
	}
}
