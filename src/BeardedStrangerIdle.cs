using System.Collections;

/// <summary>
/// Idle talk for the Bearded Stranger in HouseOnWheels.
/// </summary>
public class BeardedStrangerIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BeardedStranger_idle0", PlayerAction.Ok, "BeardedStranger");
		yield return null;
	}
}
