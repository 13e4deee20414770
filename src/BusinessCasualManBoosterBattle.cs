using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and BusinessCasualManBoosterWin or
/// BusinessCasualManBoosterLose plays afterwards.
/// </summary>
public class BusinessCasualManBoosterBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BusinessCasualMan_battle0", PlayerAction.YesNo, "BusinessCasualMan");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("BusinessCasualMan_battleyes0", PlayerAction.Freeze, "BusinessCasualMan");
			yield return null;
			Battle("BusinessCasualManBoosterBattle", EBooster.Martian, 20, "BusinessCasualManBoosterWin", "BusinessCasualManBoosterLose", 2);
		}
	}
}
