using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesBouncer counts it.
/// </summary>
public class BouncerLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Bouncer_lose0", PlayerAction.Ok, "Bouncer");
		yield return null;
		Quest["ResultBouncer"] = (int)EResult.Lose;
		Quest["LossesBouncer"]++;
		Save();
	}
}
