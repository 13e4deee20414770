using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and FreezingGhostWin or
/// FreezingGhostLose plays afterwards.
/// </summary>
public class FreezingGhostBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FreezingGhost_battle0", PlayerAction.YesNo, "FreezingGhost");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("FreezingGhost_battleyes0", PlayerAction.Freeze, "FreezingGhost");
			yield return null;
			Battle("FreezingGhostBattle", EBooster.Bizarre, 20, "FreezingGhostWin", "FreezingGhostLose", 2);
		}
	}
}
