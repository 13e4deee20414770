using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesFreezingGhost counts it.
/// </summary>
public class FreezingGhostLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FreezingGhost_lose0", PlayerAction.Ok, "FreezingGhost");
		yield return null;
		Quest["ResultFreezingGhost"] = (int)EResult.Lose;
		Quest["LossesFreezingGhost"]++;
		Save();
	}
}
