using System.Collections;

/// <summary>
/// Idle talk for the Cleanup Crew in HunkBump2.
/// </summary>
public class CleanupCrewIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("CleanupCrew_idle0", PlayerAction.Ok, "CleanupCrew");
		yield return null;
	}
}
