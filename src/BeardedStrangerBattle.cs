using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and BeardedStrangerWin or
/// BeardedStrangerLose plays afterwards.
/// </summary>
public class BeardedStrangerBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BeardedStranger_battle0", PlayerAction.YesNo, "BeardedStranger");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("BeardedStranger_battleyes0", PlayerAction.Freeze, "BeardedStranger");
			yield return null;
			Battle("BeardedStrangerBattle", EBooster.HighExplosive, 20, "BeardedStrangerWin", "BeardedStrangerLose", 2);
		}
	}
}
