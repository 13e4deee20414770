using System.Collections;

/// <summary>
/// Records a loss: the result becomes Lose and LossesDelinquent counts it.
/// </summary>
public class DelinquentLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Delinquent_lose0", PlayerAction.Ok, "Delinquent");
		yield return null;
		Quest["ResultDelinquent"] = (int)EResult.Lose;
		Quest["LossesDelinquent"]++;
		Save();
	}
}
