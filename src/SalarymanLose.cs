using System.Collections;

public class SalarymanLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Salaryman_lose0", PlayerAction.Ok, "Salaryman");
		yield return null;

		Quest["ResultSalaryman"] = 1;
		Quest["LossesSalaryman"]++;

		Save();
	}
}
