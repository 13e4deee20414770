using System.Collections;

/// <summary>
/// Home's follow-up to a won tutorial match. Tutorial 3 sends the player on to School, which
/// the map now shows.
/// </summary>
public class Tutorial3 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_tutorialc0", PlayerAction.Ok, "Fishbun");
		yield return null;

		Set("Fishbun_tutorialc1", PlayerAction.Ok, "Fishbun");
		yield return null;

		Quest["Tutorial"] = 3;
		Quest["UnlockSchool"] = 100;
		Save();
	}
}
