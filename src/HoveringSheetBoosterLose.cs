using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesHoveringSheetBooster counts it.
/// </summary>
public class HoveringSheetBoosterLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_boosterlose0", PlayerAction.Ok, "HoveringSheet");
		yield return null;
		Quest["ResultHoveringSheet"] = (int)EResult.Lose;
		Quest["LossesHoveringSheetBooster"]++;
		Save();
	}
}
