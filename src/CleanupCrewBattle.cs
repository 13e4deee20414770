using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and CleanupCrewWin or
/// CleanupCrewLose plays afterwards.
/// </summary>
public class CleanupCrewBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("CleanupCrew_battle0", PlayerAction.YesNo, "CleanupCrew");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("CleanupCrew_battleyes0", PlayerAction.Freeze, "CleanupCrew");
			yield return null;
			Battle("CleanupCrewBattle", EBooster.HealthyWeapon, 20, "CleanupCrewWin", "CleanupCrewLose", 2);
		}
	}
}
