using System.Collections;

/// <summary>
/// Idle talk for the Bouncer in HunkBump.
/// </summary>
public class BouncerIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Bouncer_idle0", PlayerAction.Ok, "Bouncer");
		yield return null;
	}
}
