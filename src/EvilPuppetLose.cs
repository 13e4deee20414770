using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesEvilPuppet counts it.
/// </summary>
public class EvilPuppetLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EvilPuppet_lose0", PlayerAction.Ok, "EvilPuppet");
		yield return null;
		Quest["ResultEvilPuppet"] = (int)EResult.Lose;
		Quest["LossesEvilPuppet"]++;
		Save();
	}
}
