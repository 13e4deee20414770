using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesHothead counts it.
/// </summary>
public class HotheadLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Hothead_lose0", PlayerAction.Ok, "Hothead");
		yield return null;
		Quest["ResultHothead"] = (int)EResult.Lose;
		Quest["LossesHothead"]++;
		Save();
	}
}
