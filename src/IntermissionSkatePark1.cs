using System.Collections;

/// <summary>
/// Plays at Home once HauntedHouse and HunkBump are finished; it opens the SkatePark, where
/// IntermissionSkatePark2 plays at step 1.
/// </summary>
public class IntermissionSkatePark1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Self_intermissionskateparka0", PlayerAction.Ok, "Self");
		yield return null;

		Set("Self_intermissionskateparka1", PlayerAction.Ok, "Self");
		yield return null;

		Quest["IntermissionSkatePark"] = 1;
		Quest["UnlockSkatePark"] = 100;
		Save();
	}
}
