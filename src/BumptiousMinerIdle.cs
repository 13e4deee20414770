using System.Collections;

/// <summary>
/// Idle talk for the Bumptious Miner in BearMine.
/// </summary>
public class BumptiousMinerIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BumptiousMiner_idle0", PlayerAction.Ok, "BumptiousMiner");
		yield return null;
	}
}
