/*
 * Asks yes/no. A yes shows a Freeze line and calls Battle with TheBruiserWin and TheBruiserLose,
 * which record the result. A no shows only an Ok line.
 */
using System.Collections;

public class TheBruiserBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBruiser_battle0", PlayerAction.YesNo, "TheBruiser");
		yield return null;

		if (Yes)
		{
			Set("TheBruiser_battleyes0", PlayerAction.Freeze, "TheBruiser");
			yield return null;

			Battle("TheBruiserBattle", EBooster.Bizarre, 20, "TheBruiserWin", "TheBruiserLose", 2);
		}
		else
		{
			Set("TheBruiser_battleno0", PlayerAction.Ok, "TheBruiser");
			yield return null;
		}
	}
}
