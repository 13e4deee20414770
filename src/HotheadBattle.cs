using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and HotheadWin or
/// HotheadLose plays afterwards.
/// </summary>
public class HotheadBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Hothead_battle0", PlayerAction.YesNo, "Hothead");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("Hothead_battleyes0", PlayerAction.Freeze, "Hothead");
			yield return null;
			Battle("HotheadBattle", EBooster.FateOfTheEarth, 20, "HotheadWin", "HotheadLose", 2);
		}
	}
}
