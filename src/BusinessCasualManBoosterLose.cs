using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesBusinessCasualManBooster counts it.
/// </summary>
public class BusinessCasualManBoosterLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BusinessCasualMan_lose0", PlayerAction.Ok, "BusinessCasualMan");
		yield return null;
		Quest["ResultBusinessCasualMan"] = (int)EResult.Lose;
		Quest["LossesBusinessCasualManBooster"]++;
		Save();
	}
}
