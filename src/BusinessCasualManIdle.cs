using System.Collections;

/// <summary>
/// Idle talk for the Business Casual Man in TurnipCorp.
/// </summary>
public class BusinessCasualManIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BusinessCasualMan_idle0", PlayerAction.Ok, "BusinessCasualMan");
		yield return null;
	}
}
