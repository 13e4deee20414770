using System.Collections;

/// <summary>
/// A win at step 4 sets step 5 and unlocks the second lab, where step 5 plays its story scene.
/// </summary>
public class ScientistWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Scientist_win0", PlayerAction.Ok, "Scientist");
		yield return null;

		Quest["ResultScientist"] = (int)EResult.Win;
		Quest["LegendaryScienceLab"] = 5;
		Quest["UnlockScienceLab2"] = 100;

		Save();
	}
}
