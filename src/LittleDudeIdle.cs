using System.Collections;

/// <summary>
/// Idle talk for Little Dude in the Mall.
/// </summary>
public class LittleDudeIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_mallidle0", PlayerAction.Ok, "LittleDude");
		yield return null;
	}
}
