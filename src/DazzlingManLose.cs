using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesDazzlingMan counts it.
/// </summary>
public class DazzlingManLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("DazzlingMan_lose0", PlayerAction.Ok, "DazzlingMan");
		yield return null;
		Quest["ResultDazzlingMan"] = (int)EResult.Lose;
		Quest["LossesDazzlingMan"]++;
		Save();
	}
}
