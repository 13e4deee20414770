using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and DazzlingManWin or
/// DazzlingManLose plays afterwards.
/// </summary>
public class DazzlingManBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("DazzlingMan_battle0", PlayerAction.YesNo, "DazzlingMan");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("DazzlingMan_battleyes0", PlayerAction.Freeze, "DazzlingMan");
			yield return null;
			Battle("DazzlingManBattle", EBooster.HealthyWeapon, 100, "DazzlingManWin", "DazzlingManLose", 3);
		}
	}
}
