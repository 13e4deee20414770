using System.Collections;

/// <summary>
/// Idle talk for the Freezing Ghost in HauntedHouse.
/// </summary>
public class FreezingGhostIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FreezingGhost_idle0", PlayerAction.Ok, "FreezingGhost");
		yield return null;
	}
}
