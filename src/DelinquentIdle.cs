using System.Collections;

/// <summary>
/// Idle talk for the Delinquent in TheCave.
/// </summary>
public class DelinquentIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Delinquent_idle0", PlayerAction.Ok, "Delinquent");
		yield return null;
	}
}
