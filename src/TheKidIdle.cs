/*
 * One TheKid line with Ok; no Quest values change and nothing is saved.
 */
using System.Collections;

public class TheKidIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheKid_idle0", PlayerAction.Ok, "TheKid");
		yield return null;
	}
}
