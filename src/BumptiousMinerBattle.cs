using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and BumptiousMinerWin or
/// BumptiousMinerLose plays afterwards.
/// </summary>
public class BumptiousMinerBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BumptiousMiner_battle0", PlayerAction.YesNo, "BumptiousMiner");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("BumptiousMiner_battleyes0", PlayerAction.Freeze, "BumptiousMiner");
			yield return null;
			Battle("BumptiousMinerBattle", EBooster.JamPacked, 20, "BumptiousMinerWin", "BumptiousMinerLose", 2);
		}
	}
}
