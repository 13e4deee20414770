using System.Collections;

public class MagicalFoxLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MagicalFox_lose0", PlayerAction.Ok, "MagicalFox");
		yield return null;

		Quest["ResultMagicalFox"] = 1;
		Quest["LossesMagicalFox"]++;

		Save();
	}
}
