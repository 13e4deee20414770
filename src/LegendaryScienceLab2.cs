using System.Collections;

/// <summary>
/// Plays on entering ScienceLab2 at step 5 (set by ScientistWin); the Cybermaster battles up to
/// step 6.
/// </summary>
public class LegendaryScienceLab2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Cybermaster_sciencelabb0", PlayerAction.Ok, "Cybermaster");
		yield return null;

		Set("Cybermaster_sciencelabb1", PlayerAction.Ok, "Cybermaster");
		yield return null;

		Quest["LegendaryScienceLab"] = 6;
		Save();
	}
}
