using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesHoveringSheet counts it.
/// </summary>
public class HoveringSheetLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_lose0", PlayerAction.Ok, "HoveringSheet");
		yield return null;
		Quest["ResultHoveringSheet"] = (int)EResult.Lose;
		Quest["LossesHoveringSheet"]++;
		Save();
	}
}
