using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and EvilPuppetWin or
/// EvilPuppetLose plays afterwards.
/// </summary>
public class EvilPuppetBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EvilPuppet_battle0", PlayerAction.YesNo, "EvilPuppet");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("EvilPuppet_battleyes0", PlayerAction.Freeze, "EvilPuppet");
			yield return null;
			Battle("EvilPuppetBattle", EBooster.JamPacked, 100, "EvilPuppetWin", "EvilPuppetLose", 3);
		}
	}
}
