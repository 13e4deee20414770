using System.Collections;

/// <summary>
/// Idle talk for Little Dude in SkatePark.
/// </summary>
public class LittleDudeSkateParkIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_skateparkidle0", PlayerAction.Ok, "LittleDude");
		yield return null;
	}
}
