using System.Collections;

/// <summary>
/// Idle talk for the Intern in TurnipCorp.
/// </summary>
public class InternIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Intern_idle0", PlayerAction.Ok, "Intern");
		yield return null;
	}
}
