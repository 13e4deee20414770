using System.Collections;

/// <summary>
/// Plays on entering ScienceLab at step 1 (set by IntermissionSkatePark2); the Salaryman battles
/// up to step 2, and his win sets step 3.
/// </summary>
public class LegendaryScienceLab1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Salaryman_sciencelaba0", PlayerAction.Ok, "Salaryman");
		yield return null;

		Set("Salaryman_sciencelaba1", PlayerAction.Ok, "Salaryman");
		yield return null;

		Quest["LegendaryScienceLab"] = 2;
		Save();
	}
}
