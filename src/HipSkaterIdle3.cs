using System.Collections;

/// <summary>
/// Idle talk for the Hip Skater in BattleStadium.
/// </summary>
public class HipSkaterIdle3 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HipSkater_stadiumidle0", PlayerAction.Ok, "HipSkater");
		yield return null;
	}
}
