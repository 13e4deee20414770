using System.Collections;

/// <summary>
/// Plays on entering TheCave at step 1 (set by Tutorial5); the Magical Fox battles at steps 1
/// and 2, and his win sets step 3.
/// </summary>
public class LegendaryTheCave1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("MagicalFox_cavea0", PlayerAction.Ok, "MagicalFox");
		yield return null;

		Set("MagicalFox_cavea1", PlayerAction.Ok, "MagicalFox");
		yield return null;

		Quest["LegendaryTheCave"] = 2;
		Save();
	}
}
