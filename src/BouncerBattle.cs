using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and BouncerWin or
/// BouncerLose plays afterwards.
/// </summary>
public class BouncerBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Bouncer_battle0", PlayerAction.YesNo, "Bouncer");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("Bouncer_battleyes0", PlayerAction.Freeze, "Bouncer");
			yield return null;
			Battle("BouncerBattle", EBooster.PrincessRemedy, 20, "BouncerWin", "BouncerLose", 2);
		}
	}
}
