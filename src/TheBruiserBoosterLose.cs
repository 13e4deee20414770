using System.Collections;

public class TheBruiserBoosterLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBruiser_losebooster0", PlayerAction.Ok, "TheBruiser");
		yield return null;

		Quest["ResultTheBruiser"] = 1;
		Quest["LossesTheBruiserBooster"]++;

		Save();
	}
}
