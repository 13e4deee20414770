using System.Collections;

/// <summary>
/// Plays at Home after the tutorial match is lost or left. Tutorial 2 with Result 1 makes Home
/// start Tutorial4 right after.
/// </summary>
public class FishbunLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_lose0", PlayerAction.Ok, "Fishbun");
		yield return null;

		Quest["ResultFishbun"] = (int)EResult.Lose;
		Quest["LossesFishbun"]++;
		Quest["Tutorial"] = 2;
		// Only Battle clears the flag, and a draft match started before any story battle would
		// otherwise be played as the tutorial again.
		GameUpdate.Tutorial = false;
		Save();
	}
}
