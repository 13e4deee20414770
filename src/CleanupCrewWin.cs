using System.Collections;

/// <summary>
/// Records the win of this repeatable booster battle.
/// </summary>
public class CleanupCrewWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("CleanupCrew_win0", PlayerAction.Ok, "CleanupCrew");
		yield return null;
		Quest["ResultCleanupCrew"] = (int)EResult.Win;
		Save();
	}
}
