/*
 * Same flow as TheBruiserBattle, with the booster lines and TheBruiserBoosterWin and
 * TheBruiserBoosterLose. Both outcomes write ResultTheBruiser, but only TheBruiserWin advances
 * IntermissionDarkAlley.
 */
using System.Collections;

public class TheBruiserBoosterBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBruiser_battlebooster0", PlayerAction.YesNo, "TheBruiser");
		yield return null;

		if (Yes)
		{
			Set("TheBruiser_battleboosteryes0", PlayerAction.Freeze, "TheBruiser");
			yield return null;

			Battle("TheBruiserBoosterBattle", EBooster.Bizarre, 20, "TheBruiserBoosterWin", "TheBruiserBoosterLose", 2);
		}
		else
		{
			Set("TheBruiser_battleboosterno0", PlayerAction.Ok, "TheBruiser");
			yield return null;
		}
	}
}
