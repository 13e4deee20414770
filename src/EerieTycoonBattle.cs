using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and EerieTycoonWin or
/// EerieTycoonLose plays afterwards.
/// </summary>
public class EerieTycoonBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EerieTycoon_battle0", PlayerAction.YesNo, "EerieTycoon");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("EerieTycoon_battleyes0", PlayerAction.Freeze, "EerieTycoon");
			yield return null;
			Battle("EerieTycoonBattle", EBooster.HighExplosive, 120, "EerieTycoonWin", "EerieTycoonLose", 3);
		}
	}
}
