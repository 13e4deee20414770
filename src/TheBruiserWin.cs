using System.Collections;

/// <summary>
/// The alley offers this battle up to stage 3; a win at stage 3 sets stage 4, where the gang leader battles.
/// </summary>
public class TheBruiserWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBruiser_win0", PlayerAction.Ok, "TheBruiser");
		yield return null;

		Quest["ResultTheBruiser"] = (int)EResult.Win;

		if (Quest["IntermissionDarkAlley"] == 3)
		{
			Quest["IntermissionDarkAlley"] = 4;
		}

		Save();
	}
}
