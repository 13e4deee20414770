/*
 * A yes shows a Freeze line and calls Battle with TheKidWin and TheKidLose. Unlike the Bizarre
 * battles, it passes FateOfTheEarth and 15; a no records nothing.
 */
using System.Collections;

public class TheKidBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheKid_battle0", PlayerAction.YesNo, "TheKid");
		yield return null;

		if (Yes)
		{
			Set("TheKid_battleyes0", PlayerAction.Freeze, "TheKid");
			yield return null;

			Battle("TheKidBattle", EBooster.FateOfTheEarth, 15, "TheKidWin", "TheKidLose", 2);
		}
		else
		{
			Set("TheKid_battleno0", PlayerAction.Ok, "TheKid");
			yield return null;
		}
	}
}
