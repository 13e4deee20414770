using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesBumptiousMinerBooster counts it.
/// </summary>
public class BumptiousMinerLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BumptiousMiner_lose0", PlayerAction.Ok, "BumptiousMiner");
		yield return null;
		Quest["ResultBumptiousMiner"] = (int)EResult.Lose;
		Quest["LossesBumptiousMinerBooster"]++;
		Save();
	}
}
