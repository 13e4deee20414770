using System.Collections;

public class TallSkaterLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TallSkater_lose0", PlayerAction.Ok, "TallSkater");
		yield return null;

		Quest["ResultTallSkater"] = 1;
		Quest["LossesTallSkaterBooster"]++;

		Save();
	}
}
