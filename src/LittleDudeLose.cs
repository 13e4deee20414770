using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesLittleDude counts it.
/// </summary>
public class LittleDudeLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_malllose0", PlayerAction.Ok, "LittleDude");
		yield return null;
		Quest["ResultLittleDude"] = (int)EResult.Lose;
		Quest["LossesLittleDude"]++;
		Save();
	}
}
