using System.Collections;

/// <summary>
/// Records a loss; the Gang Leader's battle stays offered at step 4.
/// </summary>
public class GangLeaderLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("GangLeader_lose0", PlayerAction.Ok, "GangLeader");
		yield return null;

		Quest["ResultGangLeader"] = (int)EResult.Lose;
		Quest["LossesGangLeader"]++;
		Save();
	}
}
