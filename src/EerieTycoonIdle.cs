using System.Collections;

/// <summary>
/// Idle talk for the Eerie Tycoon in TurnipCorp2.
/// </summary>
public class EerieTycoonIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EerieTycoon_idle0", PlayerAction.Ok, "EerieTycoon");
		yield return null;
	}
}
