using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesCleanupCrewBooster counts it.
/// </summary>
public class CleanupCrewLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("CleanupCrew_lose0", PlayerAction.Ok, "CleanupCrew");
		yield return null;
		Quest["ResultCleanupCrew"] = (int)EResult.Lose;
		Quest["LossesCleanupCrewBooster"]++;
		Save();
	}
}
