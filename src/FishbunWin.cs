using System.Collections;

/// <summary>
/// Plays at Home after the tutorial match is won. Tutorial 2 with Result 2 makes Home start
/// Tutorial3 right after.
/// </summary>
public class FishbunWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_win0", PlayerAction.Ok, "Fishbun");
		yield return null;

		Quest["ResultFishbun"] = (int)EResult.Win;
		Quest["Tutorial"] = 2;
		// Only Battle clears the flag, and a draft match started before any story battle would
		// otherwise be played as the tutorial again.
		GameUpdate.Tutorial = false;
		Save();
	}
}
