using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesLittleDude2 counts it.
/// </summary>
public class LittleDudeSkateParkLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_skateparklose0", PlayerAction.Ok, "LittleDude");
		yield return null;
		Quest["ResultLittleDude2"] = (int)EResult.Lose;
		Quest["LossesLittleDude2"]++;
		Save();
	}
}
