using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesBeardedStranger counts it.
/// </summary>
public class BeardedStrangerLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BeardedStranger_lose0", PlayerAction.Ok, "BeardedStranger");
		yield return null;
		Quest["ResultBeardedStranger"] = (int)EResult.Lose;
		Quest["LossesBeardedStranger"]++;
		Save();
	}
}
