using System.Collections;

/// <summary>
/// Idle talk for the Hothead in HunkBump2.
/// </summary>
public class HotheadIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Hothead_idle0", PlayerAction.Ok, "Hothead");
		yield return null;
	}
}
