using System.Collections;

/// <summary>
/// The fox battles at cave steps 1 and 2; a win moves the cave to step 3, where the delinquent battles.
/// </summary>
public class MagicalFoxWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MagicalFox_win0", PlayerAction.Ok, "MagicalFox");
		yield return null;

		Quest["ResultMagicalFox"] = (int)EResult.Win;
		Quest["LegendaryTheCave"] = 3;

		Save();
	}
}
