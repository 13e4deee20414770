using System.Collections;

/// <summary>
/// Idle talk for the Hip Skater in SkatePark.
/// </summary>
public class HipSkaterIdle2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HipSkater_skateparkidle0", PlayerAction.Ok, "HipSkater");
		yield return null;
	}
}
