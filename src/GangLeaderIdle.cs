using System.Collections;

/// <summary>
/// Idle talk for the Gang Leader in DarkAlley.
/// </summary>
public class GangLeaderIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("GangLeader_idle0", PlayerAction.Ok, "GangLeader");
		yield return null;
	}
}
